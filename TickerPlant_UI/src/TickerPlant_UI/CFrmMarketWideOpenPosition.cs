/*
 * Shows a grid of market-wide open position data for one segment, refreshed on a timer, and can
 * narrow it to the keys of a chosen portfolio. SetAttributes builds the grid columns from the
 * saved column profile, applies visual settings and sends the first request through
 * FormAndProcessRequest. ProcessFunctionAsync fills m_objDataSet while holding m_objDataSetLock.
 * CallBackOnMainThread takes the same lock to bind table 0, filter it by portfolio, reapply the
 * user's sort, update the title timestamp and add the hidden chart columns, and then restarts the
 * timer. Each tick stops the timer and sends the next request, so the timer only runs between one
 * callback and the next request.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Configuration;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmMarketWideOpenPosition : frmUIBaseAsync
    {
        #region " Constants "
        /// <summary>
        /// First item of the portfolio combo. Index 0 holding this text is how m_BtnApply_Click
        /// tells "no portfolio" from a real choice.
        /// </summary>
        private const string TERMINAL_MWPL_SELECT = "-SELECT-";
        /// <summary>
        /// This and the next two constants fill the fixed instrument, strike and option fields of
        /// every key built by CreateKey.
        /// </summary>
        private const string TERMINAL_MWPL_INSTRUMENT = "FUTSTK";
        private const string TERMINAL_MWPL_STRIKE_PRICE = "0";
        private const string TERMINAL_MWPL_OPTION_TYPE = "XX";
        /// <summary>
        /// The string and char forms of the path separator are both needed: the string builds the
        /// portfolio folder path, and the char splits each file path to get its file name.
        /// </summary>
        private const string TERMINAL_MWPL_SEPERATOR_DOUBLE_BACK_SLASH = @"\";
        private const char TERMINAL_MWPL_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        private const char TERMINAL_MWPL_SEPERATOR_DOT = '.';
        #endregion " Constants "

        #region " Delegate "
        /// <summary>
        /// Signature used to ask a subscriber for a portfolio's keys; it receives this form, the
        /// selected portfolio name and a list passed by reference.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmMarketWideOpenPosition f_objFAOMWPLReport, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        #endregion " Delegate "

        #region " Event Declaration "
        /// <summary>
        /// Raised by FillKeyInArrayList without a null check, so a subscriber must be attached
        /// before Apply is used with a portfolio selected.
        /// </summary>
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        #endregion " Event Declaration "


        #region " Properties "

        /// <summary>
        /// Tells CallBackOnMainThread whether to bind the full table or only the rows whose
        /// PortFolioKey is in m_objProfileKeyCollection.
        /// </summary>
        public bool IsPortFolioCheck
        {
            get
            {
                return this.m_bIsPortfolioApplied;
            }
            set
            {
                m_bIsPortfolioApplied = value;
            }
        }
        #endregion " Properties "

        #region " Members "
        /// <summary>
        /// Scratch list for the market watch export; it is cleared before and after each export, so
        /// it holds nothing between calls.
        /// </summary>
        ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// Holds the latest response. Table 0 is bound to the grid, table 1 supplies the per-row
        /// key, symbol and expiry, and table 2 holds a single row with the timestamps.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        public string m_strFormName = "CFrmMarketWideOpenPosition";
        /// <summary>
        /// These two values are passed unchanged to fireApplychartevent by the Chart menu item.
        /// </summary>
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";
        public string m_strChartWebURL = "";
        public string m_strChartTemplateURL = "";
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Set from MaxTimeStamp in table 2 on each callback; -1 means no response with data has
        /// arrived yet.
        /// </summary>
        long m_nLastUpdateTime = -1;
        string m_strTitle = "";
        /// <summary>
        /// Used as a set of portfolio keys: only ContainsKey is tested, so the values stored
        /// against the keys are never read here.
        /// </summary>
        public Hashtable m_objProfileKeyCollection;
        /// <summary>
        /// Rebuilt by every FormAndProcessRequest call and read by ProcessFunctionAsync, so each
        /// request uses the latest segment id.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private int m_nCurrentFont;
        private bool m_bIsPortfolioApplied;
        /// <summary>
        /// The column the user last sorted on and its direction, written by the Sorted handler.
        /// They are kept so that each rebind can sort the same way again.
        /// </summary>
        private DataGridViewColumn m_strSortColumnName;
        private SortOrder m_strSortMode;
        /// <summary>
        /// Serialises filling m_objDataSet with reading and replacing it. It is a separate readonly
        /// object because m_objDataSet itself is reassigned during filtering.
        /// </summary>
        private readonly object m_objDataSetLock = new object();
        #endregion " Members "

        #region " Windows Form Designer generated code "
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components when disposing, then lets the base form release its own
        /// resources.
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
        /// Designer layout: a label strip docked on top, then a header panel with the zoom buttons,
        /// portfolio combo and Apply button above a fill-docked grid. It also builds the two
        /// context menus and wires every handler used below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_LabelPortfolio = new FennoRel.CTickerPlantLabel();
            this.m_BtnPortfolio = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStripPortfolio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPreDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1195, 21);
            this.m_PanelLabel.TabIndex = 0;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1195, 21);
            this.m_TxtBoxLabel.TabIndex = 1;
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
            this.m_PanelBody.Location = new System.Drawing.Point(0, 21);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1195, 240);
            this.m_PanelBody.TabIndex = 1;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 35);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1195, 205);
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
            this.m_dgvGridView.Size = new System.Drawing.Size(1195, 205);
            this.m_dgvGridView.TabIndex = 1;
            this.m_dgvGridView.Sorted += new System.EventHandler(this.m_dgvGridView_Sorted);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1195, 35);
            this.m_PanelHeader.TabIndex = 0;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(317, 6);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(54, 23);
            this.m_BtnApply.TabIndex = 6;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(174, 6);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new System.Drawing.Size(107, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 91;
            this.m_TPComboBoxPortfolio.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxPortfolio_SelectedIndexChanged);
            this.m_TPComboBoxPortfolio.Click += new System.EventHandler(this.m_TPComboBoxPortfolio_Click);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new System.Drawing.Point(121, 11);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(47, 13);
            this.m_LabelPortfolio.TabIndex = 90;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPortfolio.Image = global::TickerPlant_UI.Properties.Resources.buttonDown;
            this.m_BtnPortfolio.Location = new System.Drawing.Point(97, 8);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new System.Drawing.Size(18, 18);
            this.m_BtnPortfolio.TabIndex = 9;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(48, 6);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 8;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(12, 6);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 7;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(198, 202);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(197, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(197, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(142, 26);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            // 
            // CFrmMarketWideOpenPosition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 261);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.KeyPreview = true;
            this.Name = "CFrmMarketWideOpenPosition";
            this.Text = "Derivatives - Market Wide Open Position Limit";
            this.Load += new System.EventHandler(this.CFrmMarketWideOpenPosition_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmMarketWideOpenPosition_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMarketWideOpenPosition_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_BtnPortfolio;
        private FennoRel.CTickerPlantLabel m_LabelPortfolio;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPortfolio;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripPortfolio;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemUserDefined;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemPreDefined;
        #endregion " Windows Form Designer generated code "

        #region " Constructor "
        /// <summary>
        /// This is the Form Constructor
        /// </summary>
        /// <returns></returns>
        public CFrmMarketWideOpenPosition()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // The size comes from base class fields, so the designer's client size is only used
            // while InitializeComponent runs.
            this.Size = new Size(m_nWidth, m_nHeight);

            // Base class grid setup has to run after InitializeComponent has created
            // m_dgvGridView.
            SetGridProperties(this.m_dgvGridView, false);

            SetUIChartAndMarketWatchProperties(true, true, true, true);

            // Created here so that CallBackOnMainThread and m_BtnApply_Click can use Count and
            // Clear before any portfolio has been applied.
            m_objProfileKeyCollection = new Hashtable();

            System.Collections.Specialized.NameValueCollection objConfiguration = System.Configuration.ConfigurationSettings.AppSettings;
            // The indexer returns null for an absent key, so ChartWebPathURL must be present in
            // appSettings or construction throws.
            m_strChartWebURL = objConfiguration["ChartWebPathURL"].ToString();
            m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
        }
        #endregion " Constructor "

        #region " Private Functions "
        /// <summary>
        /// Copies Key, Symbol and a chart series text from table 1 into extra columns of table 0 so
        /// that the Chart menu can read them from the selected grid row. Row i of table 1 is
        /// written into row i of table 0, so both tables must list the same instruments in the same
        /// order.
        /// </summary>
        private void CreateChartKey()
        {
            string strKey = "";
            string strExpiryDate = "";
            string strSymbol = "";
            string strSeriesKey = "";
            int nRowCount = m_dgvGridView.RowCount;

            // Does nothing unless table 1 exists and has rows, so an empty response leaves table 0
            // without these columns.
            if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
            {
                // The columns are added only when missing, because the same table can pass through
                // here on more than one callback.
                if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                {
                    m_objDataSet.Tables[0].Columns.Add("Key");                
                }
                if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                {
                    m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                }
                if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                {
                    m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                }
                for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; i++)
                {
                    // When table 1 has no Symbol column, strSymbol keeps its previous value, which
                    // is an empty string on the first row.
                    if (m_objDataSet.Tables[1].Columns.Contains("Symbol"))
                    {
                        strSymbol = m_objDataSet.Tables[1].Rows[i]["Symbol"].ToString();
                        m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strSymbol;
                    }
                    strExpiryDate = m_objDataSet.Tables[1].Rows[i]["ExpiryDate"].ToString();
                    strKey = m_objDataSet.Tables[1].Rows[i]["Key"].ToString();
                    m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                    // The series text is "NSE", two spaces, the trimmed symbol, a space and the
                    // expiry text exactly as stored; for example, symbol "ABC " and expiry "X"
                    // give "NSE  ABC X".
                    strSeriesKey = "NSE  " + strSymbol.Trim() + " " + strExpiryDate;
                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeriesKey;
                }
            }
        }
        #endregion " Private Functions "
      
        #region "Virtual Method"
        /// <summary>
        /// Rebinds the grid from m_objDataSet after each response. It uses the portfolio filter
        /// when one is applied, restores the sort, updates the title timestamp, adds the chart
        /// columns and finally restarts the refresh timer.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // This takes the same lock as ProcessFunctionAsync, so the grid never binds to a
            // dataset that is being filled. Line 691 then replaces m_objDataSet inside the lock,
            // which does not affect the lock because it is a separate object.
            lock (this.m_objDataSetLock)
            {
                // Unbinding first lets the table be swapped or rebuilt without the grid reacting
                // to each change; if no branch below binds again, the grid stays empty until the
                // next callback.
                m_dgvGridView.DataSource = null;
                
                // When a portfolio is applied but the response has fewer than two tables, neither
                // branch binds and the grid stays empty for this cycle.
                if (m_bIsPortfolioApplied && m_objDataSet.Tables.Count > 1)
                {
                    DataSet objDataSetCopy;
                    DataView objDataViewQuote;
                    DataView objDataViewSeries;
                    int i;


                    // Copy keeps the schema of every table. Only tables 0 and 1 are emptied below,
                    // so table 2 keeps its timestamp row for the code after the filter.
                    objDataSetCopy = m_objDataSet.Copy();
                    objDataViewQuote = m_objDataSet.Tables[0].DefaultView;
                    objDataViewSeries = m_objDataSet.Tables[1].DefaultView;

                    objDataSetCopy.Tables[0].Rows.Clear();
                    objDataSetCopy.Tables[1].Rows.Clear();


                    // An applied portfolio whose key collection is empty also leaves the grid
                    // unbound.
                    if (m_objProfileKeyCollection.Count > 0)
                    {
                        for (i = 0; i < objDataViewQuote.Table.Rows.Count; i++)
                        {
                            string strPortfolioKey;

                            // Row i of table 0 is tested, and the matching row i of table 1 is
                            // carried with it, which keeps the two filtered tables aligned for
                            // CreateChartKey.
                            strPortfolioKey = System.Convert.ToString(objDataViewQuote[i]["PortFolioKey"]);

                            if (m_objProfileKeyCollection.ContainsKey(strPortfolioKey))
                            {
                                objDataSetCopy.Tables[0].ImportRow(objDataViewQuote[i].Row);
                                // ImportRow copies the row's values into the other table's schema;
                                // the source rows stay in the original dataset.
                                objDataSetCopy.Tables[1].ImportRow(objDataViewSeries[i].Row);
                            }
                        }
                        if (objDataSetCopy.Tables.Count > 0)
                        {
                            // From here on m_objDataSet holds only the filtered rows, and later
                            // steps such as CreateChartKey and the export read this reduced set.
                            m_objDataSet = objDataSetCopy.Copy();
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // Re-sorting is needed because a fresh DataSource loses the grid's
                            // sort. A stored mode of SortOrder.None falls back to ascending.
                            if (m_strSortColumnName != null)
                            {
                                ListSortDirection objSortColumn = ListSortDirection.Ascending;

                                if (m_strSortMode == SortOrder.Ascending)
                                {
                                    objSortColumn = ListSortDirection.Ascending;
                                }
                                else if (m_strSortMode == SortOrder.Descending)
                                {
                                    objSortColumn = ListSortDirection.Descending;
                                }

                                // Contains tests for this exact column object, so a stored column
                                // that has since been removed by a column-profile rebuild is
                                // skipped.
                                if (m_dgvGridView.Columns.Contains(m_strSortColumnName))
                                {
                                    m_dgvGridView.Sort(m_strSortColumnName, objSortColumn);
                                }
                            }
                        }
                    }                          
                }
                else if (!m_bIsPortfolioApplied)
                {
                    // Without a portfolio the whole of table 0 is shown, with the same sort
                    // restore as the filtered path.
                    if (this.m_objDataSet.Tables.Count != 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_strSortColumnName != null)
                        {
                            ListSortDirection objSortColumn = ListSortDirection.Ascending;

                            if (m_strSortMode == SortOrder.Ascending)
                            {
                                objSortColumn = ListSortDirection.Ascending;
                            }
                            else if (m_strSortMode == SortOrder.Descending)
                            {
                                objSortColumn = ListSortDirection.Descending;
                            }

                            if (m_dgvGridView.Columns.Contains(m_strSortColumnName))
                            {

                                m_dgvGridView.Sort(m_strSortColumnName, objSortColumn);
                            }
                        }
                    }

                }
                // Table 2 is read whenever table 1 has rows, so a response with a non-empty table
                // 1 must also carry a third table with at least one row.
                if (m_objDataSet.Tables.Count > 1)
                {
                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("MaxTimeStamp"))
                        {
                            // Stored as a 64-bit number, so MaxTimeStamp must hold a value
                            // Convert.ToInt64 accepts.
                            m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[2].Rows[0]["MaxTimeStamp"]);
                        }
                        if (m_objDataSet.Tables[2].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                        {
                            if (m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] != null
                                   && m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                            {
                                // The stored time is parsed, shifted by the configured offset in
                                // seconds, and formatted as two-digit day, full month name,
                                // four-digit year and 24-hour hours and minutes.
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString())
                                    .AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                                    .ToString("dd-MMMM-yyyy HH:mm");

                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                // The IST suffix is added only when no offset was applied, so the
                                // label is present only when the time is shown exactly as stored.
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    m_strLastUpdateTime += " IST";
                                }
                                if (IsTitleVisible)
                                {
                                    this.Text = m_strTitle + m_strLastUpdateTime;
                                }
                                // Tag always gets the full title with the timestamp, even when the
                                // title bar is hidden, because printing, export and the title
                                // toggle read the title from Tag.
                                this.Tag = m_strTitle + m_strLastUpdateTime;
                            }
                        }
                    }
                }


                // Runs after binding and on the dataset as it stands after any filtering, so the
                // chart columns line up with the rows the grid shows.
                CreateChartKey();

                // The helper columns are hidden again here because a column profile may list them;
                // the same rule is applied in UpdateColumnProfileInGridView.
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
            }
            // The timer restarts only after the grid has been updated, so the interval counts from
            // the end of one refresh rather than from the previous request.
            m_objRefreshTimer.Start();
        }

        /// <summary>
        /// Fills m_objDataSet through RaiseBaseEvent, passing the dataset by reference. The lock
        /// keeps CallBackOnMainThread from reading it while it is being filled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (this.m_objDataSetLock)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }
        #endregion "Virtual Method"

        #region "On Load-Set Attributes and Process Request"
        /// <summary>
        /// Method: CFrmMarketWideOpenPosition_Load
        /// Behaviour: On loading the screen calls SetAttributes()
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmMarketWideOpenPosition_Load(object sender, EventArgs e)
        {
            // The plain title is kept apart from the timestamp so that each refresh can rebuild
            // the caption as title plus the latest "LUT" text.
            m_strTitle = "Derivatives - Market Wide Open Position Limit";

            // Captured once here; the title toggle later resets the window to this size.
            m_objFormSize = Size;

            // On a normal open the form sets itself up now. During a workspace load it only
            // adjusts size and location here.
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else
            {
                // A window saved maximised gets the default size and location as its restore
                // bounds, so restoring it does not reuse the saved maximised bounds.
                if (m_bMaximize == true)
                {
                    this.m_objRestoreSize = this.m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }
        }

        /// <summary>
        /// Method: SetAttributes
        /// </summary>
        public void SetAttributes()
        {
 
            // The column profile is read from saved settings only when none was set before, so a
            // profile that was already set is used as it is.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(m_strFormName, ref m_objColumnInfo);
            }

            // Columns must exist before the first response arrives, because AutoGenerateColumns is
            // turned off and the grid shows only profile columns.
            UpdateColumnProfileInGridView(m_objColumnInfo);

            // Sets Parameters and Process Request
            FormAndProcessRequest();

            //Sets the ContextMenu
            this.ContextMenuStrip = m_ContextMenuStrip;

            //Sets Visual Settings
            if (VisualSettings != null)
            {
                // Settings already attached to the form are applied as they are; otherwise they
                // are read from saved settings and also stored as the workspace copy that zoom and
                // the label focus handlers update.
                CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref this.m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            // The combo starts with only the placeholder; portfolio names are added only when the
            // combo is clicked and the User Defined menu item is checked.
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_MWPL_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;

            //Starts the Timer
            StartRefreshTimer();

            //Sets Header visible
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;

            //Sets Title visible

            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;

            //Sets Float
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            //Sets Scroll Bars on the Grid
            SetScrollBars(this.ScrollBars);

            //Sets the Label Text
            m_TxtBoxLabel.Text = m_strLabel;

            //Sets label visible
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            // Workspace restore must run in this order: set the User Defined toggle, fill the
            // combo from disk, select the saved name if it is in the list, then apply. Selecting
            // before filling would never find the name.
            if (CheckWorkSpaceLoad == true)
            {
                if (LeftCollapsed == true)
                {
                    m_MenuItemUserDefined.Checked = LeftCollapsed;
                }
                m_TPComboBoxPortfolio_Click(null,null);
                // An empty, null or "~" saved value means no portfolio was saved, so the
                // placeholder stays selected and Apply below turns filtering off.
                if (Value != "" && Value != null && Value != "~" && m_TPComboBoxPortfolio.Items.Contains(Value))
                {
                    
                    m_TPComboBoxPortfolio.SelectedItem = Value;                    
                }
                // Apply sends a new request even though FormAndProcessRequest was already called
                // above, so a restored workspace issues two requests.
                m_BtnApply_Click(null, null);
            }
        }

        /// <summary>
        /// Records the chosen portfolio in the filter criteria as the selection changes, except
        /// during a workspace load, when m_BtnApply_Click sets it instead.
        /// </summary>
        private void m_TPComboBoxPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CheckWorkSpaceLoad)
            {

                m_stFilterCriteria.m_strValue = m_TPComboBoxPortfolio.Text;
            }
        }
        /// <summary>
        /// Method: FormAndProcessRequest
        /// </summary>
        public void FormAndProcessRequest()
        {
            // The segment name is fixed, so every request from this form targets the id
            // GetSegmentIdForString returns for "NSE".
            int nSegmentId = 0;
            string strSegmentId = "NSE";
            nSegmentId = CUIFunctions.GetSegmentIdForString(strSegmentId);
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            // User id and key are left null in the request.
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_WIDE_OPEN_POSITION);
            m_stRequestStructure.l_nSegmentId = nSegmentId;
            m_stRequestStructure.l_nInstrumentType = 2;
            // The filter bytes are the ASCII text of a pipe, 1182, an equals sign, the segment id
            // and a closing pipe; for example, a segment id of 3 gives "|1182=3|".
            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes('|'.ToString() + 1182 + "=" + nSegmentId + '|'.ToString());

            //Raises a Process Request Event
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// Refreshes the caption from the last known timestamp before starting the asynchronous
        /// work. Any exception is dropped, so a failed start leaves the timer stopped until another
        /// request is made.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle + m_strLastUpdateTime;
                }
                this.Tag = m_strTitle + m_strLastUpdateTime;
                StartAsyncProcess();
            }
            catch (Exception)
            {
            }
        }
        #endregion "On Load-Set Attributes and Process Request"

        #region " RefreshTimer "
        /// <summary>
        /// Method: StartRefreshTimer
        /// </summary>
        private void StartRefreshTimer()
        {
            // Only subscribes the handler and sets the interval; the timer is first started by
            // CallBackOnMainThread. A second call would subscribe the handler twice.
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            // The interval is in milliseconds and comes from a shared setting converted to int.
            m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
        }

        /// <summary>
        /// Method: m_objRefreshTimer_Tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer act as a one-shot: it fires once per refresh, and
            // CallBackOnMainThread restarts it.
            this.m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }

        /// <summary>
        /// Method: StopRefreshTimer
        /// </summary>
        private void StopRefreshTimer()
        {
            this.m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Method: CFrmMarketWideOpenPosition_FormClosed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmMarketWideOpenPosition_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer on close prevents a later tick from sending a request for a
            // closed form.
            StopRefreshTimer();
        }
        #endregion " RefreshTimer "

        # region " MenuItems "

        /// <summary>
        /// Method: m_ToolStripMenuItemPrintPreview_Click
        /// Behaviour: Calls the base class Function to show
        ///            the Print Preview at the respective place.
        /// Return:  None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            string objHeaderTitle;
            // The form is repainted before the preview is built; Tag, which holds the title and
            // timestamp, serves as both title and header.
            this.Refresh();
            objHeaderTitle = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), objHeaderTitle);
            PrintPreview();
        }
        /// <summary>
        /// Method: m_ToolStripMenuItemPint_Click
        /// Behaviour: Calls the base class Function to show
        ///            the Print at the respective place.
        /// Return:  None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string objHeaderTitle;
            // Tag is set on the first request, so the title used for printing always includes the
            // latest timestamp text.
            objHeaderTitle = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), objHeaderTitle);
            Print();
        }

        /// <summary>
        /// Method: m_ToolStripMenuItemLabel_CheckedChanged
        /// Behaviour: Changes Visibilty of the label.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is kept in step with the panel so that the visibility can be saved with the
            // workspace and restored by SetAttributes.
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

        /// <summary>
        /// Method: m_ToolStripMenuItemFloat_CheckedChanged
        /// Behaviour: Floats or docks the window.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The docked location is saved before detaching from the MDI parent, because
                // unfloating puts the window back at that point.
                m_objParentMdiLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objParentMdiLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }


        /// <summary>
        /// Method: m_ToolStripMenuItemTitle_CheckedChanged
        /// Behaviour: Changes Visibilty of the title.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title copies it back from Tag, which keeps the title and timestamp even
            // while the caption is blank.
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Hiding or showing the caption and control box can change the window's size, so it is
            // reset to the size captured on load.
            this.Size = m_objFormSize;
        }

        /// <summary>
        /// Method: m_ToolStripMenuItemHeader_CheckedChanged
        /// Behaviour: Changes Visibilty of the header.
        /// Return:
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // As with the label, the flag records the header's visibility for workspace save and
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

        /// <summary>
        /// Method: CFrmMarketWideOpenPosition_KeyDown
        /// Behaviour: Key Handling for Esc,+,-
        /// Return:
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmMarketWideOpenPosition_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window; Ctrl with plus or minus, from either the main keys or
                // the keypad, zooms. KeyPreview is set, so these keys work while the grid has
                // focus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
                
            }
            catch (Exception objExp)
            {
                // Errors are logged with the first argument shown here, not this form's name.
                CErrorLog.WriteLog("CFrmDerivativesTopGainers", "CFrmMarketWideOpenPosition_KeyDown()", objExp.Message, 1);
            }
        }

        /// <summary>
        /// Method: m_ToolStripMenuItemChart_Click
        /// Behaviour: To Chart the selected key
        /// Return:
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                string strKey = "";
                string strSeriesKey = "";
                string strSeriesForChart = "";

                
                // The first selected cell picks the row. With no selection the chart event still
                // fires, with an empty key and an empty series.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // The Key, SymbolForChart and SeriesForChart cells are looked up by name, so
                    // those columns must be in the grid's column profile; CreateChartKey fills
                    // them in the bound table.
                    int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null &&
                        m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != "")
                    {
                        strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    }
                    // Symbol not used - for chart purpose, same complete key used
                    if (m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != null &&
                        m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != "")
                    {
                        string strSymbol = m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value != null &&
                        m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value != "")
                    {
                        strSeriesForChart = m_dgvGridView.Rows[nRowIndex].Cells["SeriesForChart"].Value.ToString();
                    }
                }
                // The series key passed on is the series text CreateChartKey built for that row.
                strSeriesKey = strSeriesForChart;
                fireApplychartevent(m_nMsgType, m_strViewType, strKey, strSeriesKey);
            }
            catch (Exception objExp)
            {
            }
        }

        /// <summary>
        /// Method: m_ToolStripMenuItemExportToMarketWatch_Click
        /// Behaviour: To Export the selected row to MarketWatch
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            // Exports the keys of every grid row, not just the selected ones, skipping duplicates.
            if (m_dgvGridView.RowCount <= 0)
                return;
            m_objKeyArrayList.Clear();
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                // ArrayList.Contains compares with Equals, so two rows with the same key string
                // add it only once.
                if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                {
                    m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
                }
            }
            // The list is passed by reference so that InsertMsgCode can change it before it is
            // handed to the export event.
            CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
            fireEventExportToMarketWatch(m_objKeyArrayList);
            // Cleared afterwards so no keys carry over to the next export.
            m_objKeyArrayList.Clear();
        }

        /// <summary>
        /// Method: UpdateColumnProfileInGridView
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds every grid column from the profile; stored column objects such as
            // m_strSortColumnName no longer belong to the grid after this call.
            m_dgvGridView.Columns.Clear();

            // With auto generation off, table columns not listed in the profile, such as the chart
            // helper columns, never appear in the grid.
            m_dgvGridView.AutoGenerateColumns = false;

            // The count of selected columns limits the loop, so only the first entries of
            // m_objColumnAttr are used.
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName),
                    System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                // Each column's name, decoded from ASCII, is also its DataPropertyName, so it
                // binds to the table column with the same name.
                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName
                    = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);

                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width
                    = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment
                    = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment
                    = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
            }

            // Helper columns that a profile lists are kept in the grid so the Chart and export
            // handlers can read their cells, but they are hidden from view.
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
        }

        /// <summary>
        /// Method: m_MenuItemSelectFields_Click
        /// Behaviour: To show the select fields View
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // The dialog starts from the grid's current column layout, and the form's default
            // profile is passed alongside it.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref objDefaultColumnInfo, m_strFormName);
            m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
            // The dialog reports its result through this event while ShowDialog blocks, so the
            // grid is rebuilt before the dialog is disposed.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Method: m_objFrmUISelectFields_m_eventApplySelectFields
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Applies the chosen profile at once by rebuilding the columns and rebinding the
                // current data, without waiting for the next refresh.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (this.m_objDataSet.Tables.Count != 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    if (m_strSortColumnName != null)
                    {
                        ListSortDirection objSortColumn = ListSortDirection.Ascending;

                        if (m_strSortMode == SortOrder.Ascending)
                        {
                            objSortColumn = ListSortDirection.Ascending;
                        }
                        else if (m_strSortMode == SortOrder.Descending)
                        {
                            objSortColumn = ListSortDirection.Descending;
                        }

                        // The sort column is found by name because the rebuild replaced the column
                        // object that was stored.
                        if (m_dgvGridView.Columns.Contains(m_strSortColumnName.Name))
                        {
                            m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColumnName.Name], objSortColumn);
                        }
                    }

                }
                // Sets Time Stamp on Header
                if (m_objDataSet.Tables.Count != 0
                  && m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1
                  && m_objDataSet.Tables[1].Rows.Count > 0
                  )
                {
                    // Puts the timestamp text back on the caption with the same format as
                    // CallBackOnMainThread; here it is done only when table 0 also has rows.
                    if (m_objDataSet.Tables[2].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                    {
                        if (m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] != null
                               && m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                        {
                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString())
                                .AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                                .ToString("dd-MMMM-yyyy HH:mm");

                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                            {
                                m_strLastUpdateTime += " IST";
                            }
                            if (IsTitleVisible)
                            {
                                this.Text = m_strTitle + m_strLastUpdateTime;
                            }
                            this.Tag = m_strTitle + m_strLastUpdateTime;
                        }
                    }
                }
            }
            catch (Exception objException)
            {

            }
        } 

        /// <summary>
        /// Method: exportToExcelToolStripMenuItem_Click
        /// Behaviour: Calls the base class Function to export to Excel.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sheet name and title are both the Tag text, that is the title plus the
            // timestamp, since the sheet prefix is empty.
            string objHeaderTitle = this.Tag.ToString();
            string strSheetName = "";
            OpenExcelForCsvvString(this.m_dgvGridView, this, strSheetName + objHeaderTitle, strSheetName + objHeaderTitle, "");
        }
        /// <summary>
        /// Method: m_btnZoomIn_Click
        /// Behaviour: To zoom in the font size
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            // The float size is rounded to a whole number first, so a size of 8.25 is treated as
            // 8.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Growth stops above 20: from 20 the size becomes 22, but from 21 or 22 nothing
            // changes. Cells and headers get the same new font.
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // Header Font
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // in order to save the new value
                if (this.m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Method: m_btnZoomOut_Click
        /// Behaviour: To zoom out the font size
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Shrinking stops below 10: 10 becomes 8, while 9 stays 9. The new size is saved in
            // the workspace settings when they exist.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // in order to save the new value
                if (this.m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        #endregion

        #region " Settings Menu "

        /// <summary>
        /// Applies the scroll setting to the grid, stores it in the form's ScrollBars property for
        /// saving, and checks only the matching submenu item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            // Every item is unchecked first so that exactly one scroll option shows as checked
            // after the switch.
            foreach (ToolStripMenuItem objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objItem.Checked = false;
            }
            this.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;

                case ScrollBars.None:
                    this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;

                case ScrollBars.Horizontal:
                    this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;

                case ScrollBars.Vertical:
                    this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;

            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll submenu item passes its fixed value to SetScrollBars.
        /// </summary>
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

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // The visual settings dialog receives a snapshot of the current grid and label styles;
            // any change comes back through m_objVisualSettings_SetNewVisualSettings while
            // ShowDialog blocks.
            if (m_dgvGridView != null)
            {
                // Opens up the Visual Setting Property Screen
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;

                // Fills the CVisualSetting Structure with the values in the control
                // these are then displayed by the Visual Setting Property Screen
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                // New values are intialised for the control
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings
                    (m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();

            }
        }

        /// <summary>
        /// Sets the CVisualSetting Structure values for the MarketWatch Grid and label
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // update visuals of the Grid
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            // Even rows use the normal row style and odd rows the alternating style; the grid
            // background uses the even colour.
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            // The grid font comes from the settings; the zoom buttons later read the size from
            // DefaultCellStyle.
            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;

            // update visuals of label
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            else
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            // An empty label colour in the settings means none was saved, so the shared market
            // watch defaults are used.
            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            else
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            // A missing label font name, or a size of 0, falls back to Tahoma 12; style value 1 is
            // FontStyle.Bold.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                string objFontName;
                string objStrFontSize;
                int nTerminalFontStyle;
                float nTerminalFontSize;


                objFontName = "Tahoma";
                objStrFontSize = "12";
                nTerminalFontSize = Convert.ToSingle(objStrFontSize);
                nTerminalFontStyle = Convert.ToInt32("1");
                Font objFont1 = new Font(objFontName, nTerminalFontSize, (FontStyle)nTerminalFontStyle);
                m_TxtBoxLabel.Font = objFont1;
            }
            else
            {
                Font objFontLbl1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objFontLbl1;
            }

            // Header colours change only when the settings carry them, so otherwise the designer's
            // header colours stay.
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label panel is resized to match the text box, because a new label font can
            // change the box's height.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Sets the CVisualSetting Structure with the Grid values
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Gridcontrol
            CVisualSettingStructure objStructure = new CVisualSettingStructure();
            // Snapshot of the current styles, the reverse of SetVisualSetting, used to seed the
            // visual settings dialog.
            objStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objStructure.m_strFontName = m_dgvGridView.Font.Name;
            // The font size is read from DefaultCellStyle, where zoom stores it, rather than from
            // the grid font.
            objStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            objStructure.m_nFontStyle = m_dgvGridView.Font.Style;

            // LabelWithGridSetting
            objStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objStructure.m_stGridColor = m_dgvGridView.GridColor;
            objStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            //LabelSettings
            objStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objStructure;
        }
        /// <summary>
        /// Sets the new values received from the Visual Setting screen.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // update visuals of the Grid
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            // Unlike SetVisualSetting, this applies every value from the dialog as given, with no
            // fallback for empty colours or fonts.
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
       
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = objFont;
            // The cell and header fonts are set as well as the grid font, so that zoom starts from
            // the size the user picked.
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            

            // update visuals of label
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // Refresh the Visual Settings
            this.m_objVisualSettingWorkSpace = f_objVisualSettings;

            // The dialog is closed from inside its own callback. The new settings become the
            // workspace copy, and they are written to disk only when saving was requested.
            m_objVisualSettings.Close();
            if (f_bSave)
            {

                WriteXMLVisualSettings(this.Name, f_objVisualSettings);

            }
        }

        #region" Pre/User Defined"

        /// <summary>
        /// Turns portfolio filtering on or off from the combo selection, records the choice in the
        /// filter criteria for workspace save, and sends a new request so the change shows on the
        /// next callback.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {

            // Index 0 is the placeholder, so filtering is turned on only for a real portfolio
            // name.
            if (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != "")
            {
                // Old keys are removed before the profile event runs, so only the new portfolio's
                // keys can be matched.
                m_objProfileKeyCollection.Clear();
                m_bIsPortfolioApplied = true;
                // The event is raised while the form is unchanged, so a subscriber that fills
                // m_objProfileKeyCollection does so before the new request is sent.
                FillKeyInArrayList();
                m_stFilterCriteria.m_strValue = m_TPComboBoxPortfolio.Text;
                m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
            }
            else
            {
                // With no portfolio the saved value is empty; on workspace restore an empty value
                // leaves the placeholder selected.
                m_bIsPortfolioApplied = false;
                m_stFilterCriteria.m_strValue = "";
                m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
            }
            FormAndProcessRequest();
            }

        /// <summary>
        /// Raises the portfolio profile event with this form and the selected name. The list passed
        /// by reference is local and is not read afterwards; CallBackOnMainThread filters only on
        /// m_objProfileKeyCollection.
        /// </summary>
        public void FillKeyInArrayList()
        {
            ArrayList objKeyCollectionArrayList = new ArrayList();
            m_eventApplyPorfolioProfile(this, m_TPComboBoxPortfolio.Text, ref objKeyCollectionArrayList);
        }

        /// <summary>
        /// Method: m_TPComboBoxPortfolio_Click
        /// Behaviour: Populate the ComboBox with the value
        ///            from the directory.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            // The current text is saved before the list is cleared, so the user's choice can be
            // restored if it is still in the rebuilt list.
            string strOldComboBoxSelectedText = m_TPComboBoxPortfolio.Text;
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_MWPL_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;
            // Portfolio names are read only in User Defined mode; otherwise the list holds just
            // the placeholder.
            if (m_MenuItemUserDefined.Checked)
            {
                //This will be used in Complete File Path
                string strTextWorkspace = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_MWPL_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserFolderName + "\\Portfolio\\Market Watch";
                string[] arrayString = null;
                string strFileName = "";
                XmlDocument objDocument = new XmlDocument();

                if (Directory.Exists(strTextWorkspace))
                {
                    // Each file in the user's portfolio folder becomes one combo entry, named by
                    // the part of its file name before the first dot.
                    foreach (string strPath in Directory.GetFiles(strTextWorkspace))
                    {
                        string[] arrayStringFile = null;
                        string strFile = "";
                        arrayString = strPath.Split(TERMINAL_MWPL_SEPERATOR_DOUBLE_BACK_SLASH_CHAR);
                        strFileName = arrayString[arrayString.Length - 1];
                        // Splitting at the first dot means "Banks.v1.xml" is listed as "Banks".
                        arrayStringFile = strFileName.Split(TERMINAL_MWPL_SEPERATOR_DOT);
                        strFile = arrayStringFile[0];
                        try
                        {
                            // A file is listed only if its text parses as XML; a file that fails
                            // is logged and skipped, and the rest are still read.
                            objDocument.LoadXml(File.ReadAllText(strPath));
                            m_TPComboBoxPortfolio.Items.Add(strFile);
                        }
                        catch (Exception objException)
                        {
                            CErrorLog.WriteLog(m_strFormName, "AddInProfileCombo()", objException.Message, 3);
                        }
                    }
                }
            }
            // The previous choice is put back if it is still listed, otherwise the placeholder is
            // selected. Either way the selection event fires, which updates the filter criteria
            // outside a workspace load.
            if (strOldComboBoxSelectedText != "")
            {
                if (m_TPComboBoxPortfolio.Items.Contains(strOldComboBoxSelectedText) == true)
                {
                    m_TPComboBoxPortfolio.Text = strOldComboBoxSelectedText;
                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
            }
            else
            {
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
            strOldComboBoxSelectedText = "";
        }

        /// <summary>
        /// Method: m_ContextMenuStripPortfolio_MouseLeave
        /// Behaviour: Close the ContextMenuStrip
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            // AutoClose is turned back on before closing because the portfolio button turns it off
            // when showing the menu. The combo is then refilled so it matches the User Defined
            // state just chosen.
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            m_TPComboBoxPortfolio_Click(null, null);
        }

        /// <summary>
        /// Method: m_MenuItemUserDefined_CheckedChanged
        /// Behaviour: Clear the Combo Profile Once Clicked.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            // Checking User Defined resets the combo to the placeholder; the list itself is
            // rebuilt when the combo is clicked or the menu closes.
            if (m_MenuItemUserDefined.Checked)
            {
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Method: m_BtnPortfolio_MouseClick
        /// Behaviour: Makes the Left-Right Menu visible
        /// Return: None        
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {            
            // The menu opens only on a left click. AutoClose is turned off so it stays open until
            // the mouse leaves it, and it is placed at the click point relative to the button.
            if (e.Button == MouseButtons.Left)
            {
                m_ContextMenuStripPortfolio.AutoClose = false;
                Point objPoint = new Point(e.X, e.Y);
                m_ContextMenuStripPortfolio.Visible = true;
                m_MenuItemUserDefined.Visible = true;
                m_MenuItemPreDefined.Visible = true;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, objPoint);
            }
        }

        /// <summary>
        /// Method: CreateKey
        /// Behaviour:  This function will create the NSEFAO key.
        /// Return: Returns 0.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_nStrikePrice"></param>
        /// <param name="f_btoptionType"></param>
        /// <param name="f_strNSEFAOMWPLScripKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nStrikePrice, byte[] f_btoptionType, ref string f_strNSEFAOMWPLScripKey)
        {
            //Concatenates Segment Id + Instrument Type + FTCode + Instrument + Strike Price + Option Type
            f_strNSEFAOMWPLScripKey = "" ;

            // The key is six pipe-separated fields, with the last three always taken from the
            // class constants; for example, segment 2, instrument type 2 and FT code 123 give
            // "2|2|123|FUTSTK|0|XX".
            f_strNSEFAOMWPLScripKey = f_strNSEFAOMWPLScripKey + f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString()  + '|' + TERMINAL_MWPL_INSTRUMENT + '|' + TERMINAL_MWPL_STRIKE_PRICE + '|' + TERMINAL_MWPL_OPTION_TYPE;          
            
            
            // Always returns 0; the key is returned through the ref argument.
            return 0;
        }
        #endregion" Pre/User Defined"
        #endregion " Settings Menu "

        #region " Label "

        /// <summary>
        /// Method: m_TxtBoxLabel_KeyDown
        /// Behaviour: Once key Return it goes to the normal state.
        /// Return:  None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends label editing by moving focus to the body. Any other key first clears
                // the placeholder text, so the user types over it.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    // The box forces upper case, so the placeholder is compared with its
                    // upper-case form.
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmMarketWideOpenPosition", "m_TxtBoxLabel_KeyDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Method: m_TxtBoxLabel_MouseDown
        /// Behaviour: Mouse down for edit mode.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking selects the placeholder so that typing replaces it, and switches to
                // menu colours to show the label is being edited.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
                
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmMarketWideOpenPosition", "m_TxtBoxLabel_MouseDown()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Leaving the box restores the label colours from the workspace visual settings;
                // the catch logs the error if those settings are not set.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmMarketWideOpenPosition", "m_TxtBoxLabel_LostFocus()", objException.Message, 1);
            }
            
        }

        /// <summary>
        /// Method: m_TxtBoxLabel_TextChanged
        /// Behaviour: Handles the Changes for the property
        ///             window.
        /// Return: None
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Every edit is copied into m_strLabel, which SetAttributes writes back into the
                // box when the form is set up again.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmMarketWideOpenPosition", "m_TxtBoxLabel_TextChanged()", objException.Message, 1);
            }
        }
        #endregion
        #region " Grid "
        /// <summary>
        /// Records the column and direction of each user sort so that CallBackOnMainThread and the
        /// select-fields handler can sort again after rebinding.
        /// </summary>
        private void m_dgvGridView_Sorted(object sender, EventArgs e)
        {
            try
            {
                m_strSortColumnName = m_dgvGridView.SortedColumn;
                // The direction comes from the header's sort glyph. When no column is sorted the
                // exception is caught and the previous values stay.
                m_strSortMode = m_dgvGridView.SortedColumn.HeaderCell.SortGlyphDirection;
            }
            catch (Exception objException)
            {
            }
        }
        #endregion " Grid "

    }
}
