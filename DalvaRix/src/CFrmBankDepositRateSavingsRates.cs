/*
 * Shows savings deposit rates in a grid, narrowed by slab, sector, bank name, an ROI band and
 * min/max percentage bounds. SetAttributes runs setup: it builds the grid columns, fills the check
 * combos from a masters request, applies visual settings and calls FormAndProcessRequest, which
 * sends the rates request with a pipe-delimited filter and passes m_objDataSet by reference.
 * CallBackOnMainThread then filters the rates table by ROI and binds it to a paged visible grid
 * and to a hidden grid holding every row for Excel export. A workspace restore takes the same
 * path, using saved strings in place of the user's choices.
 */
namespace DalvaRix
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Timers;
    using System.Windows.Forms;
    using TickerPlant_UI;
    using FennoRel;
    using TickerPlant_Global;
    using TickerPlant_Common;


    public partial class CFrmBankDepositRateSavingsRates : TickerPlant_UI.frmUIBaseAsync
    {
        #region Member Variables
        private IContainer components = null;
        private bool m_bIsEqMarketStatistics = false;
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Compared with the Watch operation code in m_ContextMenuStrip_Opening; when they are
        /// equal, Export Excel is disabled.
        /// </summary>
        private int m_nOperationCode = 0;
        /// <summary>
        /// Font name and size of the grid. SetVisualSetting, the visual settings callback and both
        /// zoom handlers keep these in step with the grid.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = (float)8.25;
        /// <summary>
        /// Reply DataSet for the rates request. CallBackOnMainThread locks on it and reads its
        /// Tables[1] as the rates table.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Bounds as last copied from the text boxes by CallBackOnMainThread. Before the first
        /// filtered callback they hold what MinimumValue and MaximumValue were set to, and the
        /// callback moves those into the workspace bounds.
        /// </summary>
        private string m_strMinValue = "";
        private string m_strMaxValue = "";
        /// <summary>
        /// Joined selections built by m_BtnApply_Click and read by FillFilterCriteria. Each is
        /// "ALL", a tilde list such as "A~B", or empty when nothing is selected; in the bank
        /// string, apostrophes are replaced by "^".
        /// </summary>
        private string m_strBankName = "";
        private string m_strSectorName = "";
        private string m_strSlabs = "";
        private bool m_IsApplyBtnFlag = false;
        /// <summary>
        /// Every master entry of one list, each followed by "~", with "ALL~" removed. For the
        /// entries ALL, A and B this gives "A~B~".
        /// </summary>
        private string m_strSectorName_Form_Load = "";
        private string m_strBankNames_Form_Load = "";
        private string m_strSlabs_Form_Load = "";
        /// <summary>
        /// Scratch string shared by all three ItemCheck handlers. Each handler resets it before
        /// rebuilding its own list, so it reflects only the combo touched last.
        /// </summary>
        public string m_strActualKeyInfo = "";
        /// <summary>
        /// Exposed as ItemSector, ItemBankNames and ItemSlabs. The ItemCheck handlers set them to
        /// "ALL" when the ALL entry is checked, to "-1" when it is unchecked, or to the checked
        /// items each followed by "~". m_BtnApply_Click then overwrites them with the joined
        /// selection it sends.
        /// </summary>
        public string m_strItemSector = "";
        public string m_strItemBankNames = "";
        public string m_strItemSlabs = "";
        /// <summary>
        /// Selected entries per combo. The Fill methods seed each list with every master entry, ALL
        /// at index 0, and the handlers rebuild it without ALL after a click. Each _ForRequest list
        /// gets a copy of the full list appended by AddRange every time the matching Fill method
        /// runs.
        /// </summary>
        public ArrayList m_ArrayListSectorName = new ArrayList();
        public ArrayList m_ArrayListSectorName_ForRequest = new ArrayList();
        public ArrayList m_ArrayListBankNames = new ArrayList();
        public ArrayList m_ArrayListBankNames_ForRequest = new ArrayList();
        public ArrayList m_ArrayListSlabs = new ArrayList();
        public ArrayList m_ArrayListSlabs_ForRequest = new ArrayList();
        /// <summary>
        /// Sent as the REPORT_TYPEID value in the masters request filter.
        /// </summary>
        public Int16 m_nReportTypeId = 5;
        /// <summary>
        /// Masters reply as read by the Fill methods: sectors in Tables[0] (nSecName), slabs in
        /// Tables[2] (sSlabDesc) and banks in Tables[3] (sCompanyName).
        /// </summary>
        public DataSet m_objMastersDataSet = new DataSet();
        /// <summary>
        /// Set by SetAttributes when it finds an existing column profile. While it is true,
        /// FillFilterCriteria and CallBackOnMainThread use the workspace strings instead of the
        /// controls; the callback clears it after putting the saved state back into the controls.
        /// </summary>
        private bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Display texts of the ROI combo. m_strROI holds the value mapped from them: "ALL", one of
        /// the comparison fragments declared below, or empty before any Apply.
        /// </summary>
        private string m_strUpto4 = "Upto 4 %";
        private string m_strAbove4 = "Above 4 %";
        private string m_strALL_ROI = "ALL";
        private string m_strROI = "";
        private const string TERMINAL_PF_COMBOBOX_SELECT_ALL = "ALL";
        /// <summary>
        /// Item strings copied in SetAttributes from the Item properties during a workspace
        /// restore. FillFilterCriteria sends them and ItemCheckForWorkspace re-checks the combos
        /// from them.
        /// </summary>
        public string m_strWorkspaceItemSector = "";
        public string m_strWorkspaceItemBankNames = "";
        public string m_strWorkspaceItemSlabs = "";
        public bool m_bOnLoad = true;
        /// <summary>
        /// Set by m_BtnApply_Click. Once it is true, every later CallBackOnMainThread builds an ROI
        /// filter instead of binding the raw rates table.
        /// </summary>
        public bool m_bISButtonClicked = false;
        /// <summary>
        /// Each is set true by its ItemCheck handler when the ALL entry is checked, and false after
        /// any other click.
        /// </summary>
        public bool IsItemSectorNames = false;
        public bool IsItemBANKNames = false;
        public bool IsItemSlabs = false;
        /// <summary>
        /// Bounds used on the workspace path of CallBackOnMainThread. Each filtered callback copies
        /// the previous m_strMinValue and m_strMaxValue into them, and after a restore they are
        /// written back into the text boxes.
        /// </summary>
        private string m_strWorkspaceMinValue = "";
        private string m_strWorkspaceMaxValue = "";
        /// <summary>
        /// RowFilter fragments appended after "nROI ". The leading space makes "nROI " + " &lt;= 4"
        /// read "nROI  &lt;= 4", which DataView accepts.
        /// </summary>
        private string m_strValueForUpto4 = " <= 4";
        private string m_strValueForAbove = " > 4";
        /// <summary>
        /// Header-click sort state for m_dgvGridView_CellClick: the current direction, the name of
        /// the sorted column and the click count on that column.
        /// </summary>
        private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
        private string m_strSortColName = "";
        private bool m_bIsSortApply = false;
        private double m_nClickCount = 0;
        private bool m_bIsBANKorSlabClicked = false;
        /// <summary>
        /// Portfolio name and applied flag exposed through SelectedPortFolio and IsPortFolioCheck
        /// for workspace save.
        /// </summary>
        private string m_SelectedPortfolio = "";
        private bool m_bIsPortfolioApplied = false;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private Panel m_PanelHeader;
        private Button m_BtnZoomIn;
        private Button m_BtnZoomOut;
        private Panel m_PanelGridView;
        /// <summary>
        /// Visible paged grid. Its inner m_dgvGridView is the DataGridView that receives columns,
        /// styles, sorting, scroll bars and zoom.
        /// </summary>
        private TickerPlantPagingDataGridView m_dgvGridView;
        /// <summary>
        /// Filled by FillRoiDictionary with the two ROI band texts, keyed 4 and 5.
        /// </summary>
        private Hashtable m_hashtableRoi = new Hashtable();
        private Label m_lblMinVal;
        private CLorvaDexTextBoxDecimal m_txtMinValue;
        private Label m_lblMaxVal;
        private CLorvaDexTextBoxDecimal m_txtMaxValue;
        /// <summary>
        /// Multi-select combos for slab, sector and bank name. Index 0 is the ALL entry placed
        /// there by the Fill methods, and the ItemCheck handlers depend on that position.
        /// </summary>
        private CTickerPlantCheckComboBoxMVT m_TPSlabCheckComboBox;
        private Label m_LabelSlab;
        private CTickerPlantCheckComboBoxMVT m_TPSectorCheckComboBox;
        private Label m_LabelSector;
        private CTickerPlantCheckComboBoxMVT m_TPBankNameCheckComboBox;
        private Label m_LabelBankName;
        private Button m_BtnApply;
        private Label m_lblROI;
        /// <summary>
        /// Hidden in the designer. FillSlabCombo fills it with the slab list after ALL has been
        /// removed.
        /// </summary>
        private CTickerPlantComboBox m_TPSlabComboBox;
        /// <summary>
        /// ROI band selector holding ALL, Upto 4 % and Above 4 %. m_BtnApply_Click maps its text to
        /// m_strROI.
        /// </summary>
        private CTickerPlantComboBox m_TPROIComboBox;
        private ContextMenuStrip m_ContextMenuStrip;
        private Panel m_PanelLabel;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// Hidden grid given the full filtered table with its real row count, so Excel export gets
        /// every row rather than one page.
        /// </summary>
        private TickerPlantPagingDataGridView m_dgvGridViewForExcel;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private CUserPrivilegesInfo m_objUserPrivilegesInfo;
        /// <summary>
        /// Last request built. GetBankDepositRatesMasters and FormAndProcessRequest each replace it
        /// with a new structure.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        #endregion Member Variables

        protected override void Dispose(bool disposing)
        {
            // The designer container also owns the context menu strip, which is created with it,
            // so disposing the container releases the menu before the base form disposes the rest.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a label panel docked at the top, then a body with the filter header
        /// panel above the grid panel. The grid panel holds the visible grid docked to fill, plus a
        /// hidden, fixed-size copy used for export. Save Column Profile and Window Option start
        /// hidden, the ROI combo starts with the text ALL, and KeyPreview lets the form see keys
        /// before its controls do.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridViewForExcel = new FennoRel.TickerPlantPagingDataGridView();
            this.m_dgvGridView = new FennoRel.TickerPlantPagingDataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPROIComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_TPSlabComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_lblROI = new System.Windows.Forms.Label();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_TPBankNameCheckComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelBankName = new System.Windows.Forms.Label();
            this.m_TPSectorCheckComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_LabelSlab = new System.Windows.Forms.Label();
            this.m_TPSlabCheckComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_txtMaxValue = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_lblMaxVal = new System.Windows.Forms.Label();
            this.m_txtMinValue = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_lblMinVal = new System.Windows.Forms.Label();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(968, 27);
            this.m_TxtBoxLabel.TabIndex = 2;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_MenuItemExportToExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "Scroll Bars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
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
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemTitle.Text = "Title";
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
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(968, 228);
            this.m_PanelBody.TabIndex = 20;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_PanelGridView.Controls.Add(this.m_dgvGridViewForExcel);
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 66);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(968, 162);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridViewForExcel
            // 
            this.m_dgvGridViewForExcel.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridViewForExcel.Location = new System.Drawing.Point(232, 30);
            this.m_dgvGridViewForExcel.Name = "m_dgvGridViewForExcel";
            this.m_dgvGridViewForExcel.Size = new System.Drawing.Size(225, 76);
            this.m_dgvGridViewForExcel.TabIndex = 67;
            this.m_dgvGridViewForExcel.TPDataSource = null;
            this.m_dgvGridViewForExcel.TPNoOfRecords = ((short)(0));
            this.m_dgvGridViewForExcel.TPSetZeroToBlank = true;
            this.m_dgvGridViewForExcel.Visible = false;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(968, 162);
            this.m_dgvGridView.TabIndex = 66;
            this.m_dgvGridView.TPDataSource = null;
            this.m_dgvGridView.TPNoOfRecords = ((short)(0));
            this.m_dgvGridView.TPSetZeroToBlank = true;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.Controls.Add(this.m_TPROIComboBox);
            this.m_PanelHeader.Controls.Add(this.m_TPSlabComboBox);
            this.m_PanelHeader.Controls.Add(this.m_lblROI);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_TPBankNameCheckComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelBankName);
            this.m_PanelHeader.Controls.Add(this.m_TPSectorCheckComboBox);
            this.m_PanelHeader.Controls.Add(this.m_LabelSector);
            this.m_PanelHeader.Controls.Add(this.m_LabelSlab);
            this.m_PanelHeader.Controls.Add(this.m_TPSlabCheckComboBox);
            this.m_PanelHeader.Controls.Add(this.m_txtMaxValue);
            this.m_PanelHeader.Controls.Add(this.m_lblMaxVal);
            this.m_PanelHeader.Controls.Add(this.m_txtMinValue);
            this.m_PanelHeader.Controls.Add(this.m_lblMinVal);
            this.m_PanelHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(968, 66);
            this.m_PanelHeader.TabIndex = 0;
            // 
            // m_TPROIComboBox
            // 
            this.m_TPROIComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPROIComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPROIComboBox.FormattingEnabled = true;
            this.m_TPROIComboBox.Location = new System.Drawing.Point(112, 33);
            this.m_TPROIComboBox.Name = "m_TPROIComboBox";
            this.m_TPROIComboBox.Size = new System.Drawing.Size(137, 21);
            this.m_TPROIComboBox.TabIndex = 46;
            this.m_TPROIComboBox.Text = TERMINAL_PF_COMBOBOX_SELECT_ALL;
            // 
            // m_TPSlabComboBox
            // 
            this.m_TPSlabComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPSlabComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPSlabComboBox.FormattingEnabled = true;
            this.m_TPSlabComboBox.Location = new System.Drawing.Point(40, 37);
            this.m_TPSlabComboBox.Name = "m_TPSlabComboBox";
            this.m_TPSlabComboBox.Size = new System.Drawing.Size(21, 21);
            this.m_TPSlabComboBox.TabIndex = 45;
            this.m_TPSlabComboBox.Text = "-Select Option-";
            this.m_TPSlabComboBox.Visible = false;
            // 
            // m_lblROI
            // 
            this.m_lblROI.AutoSize = true;
            this.m_lblROI.Location = new System.Drawing.Point(76, 38);
            this.m_lblROI.Name = "m_lblROI";
            this.m_lblROI.Size = new System.Drawing.Size(32, 13);
            this.m_lblROI.TabIndex = 42;
            this.m_lblROI.Text = "ROI :";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(547, 36);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 41;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TPBankNameCheckComboBox
            // 
            this.m_TPBankNameCheckComboBox.CheckOnClick = true;
            this.m_TPBankNameCheckComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPBankNameCheckComboBox.DropDownHeight = 1;
            this.m_TPBankNameCheckComboBox.FormattingEnabled = true;
            this.m_TPBankNameCheckComboBox.IntegralHeight = false;
            this.m_TPBankNameCheckComboBox.Location = new System.Drawing.Point(547, 6);
            this.m_TPBankNameCheckComboBox.Name = "m_TPBankNameCheckComboBox";
            this.m_TPBankNameCheckComboBox.ShowSelection = false;
            this.m_TPBankNameCheckComboBox.Size = new System.Drawing.Size(295, 21);
            this.m_TPBankNameCheckComboBox.TabIndex = 40;
            this.m_TPBankNameCheckComboBox.ValueSeparator = ", ";
            this.m_TPBankNameCheckComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPBankNameCheckComboBox_ItemCheck);
            // 
            // m_LabelBankName
            // 
            this.m_LabelBankName.AutoSize = true;
            this.m_LabelBankName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBankName.Location = new System.Drawing.Point(483, 9);
            this.m_LabelBankName.Name = "m_LabelBankName";
            this.m_LabelBankName.Size = new System.Drawing.Size(67, 13);
            this.m_LabelBankName.TabIndex = 39;
            this.m_LabelBankName.Text = "Bank Name :";
            // 
            // m_TPSectorCheckComboBox
            // 
            this.m_TPSectorCheckComboBox.CheckOnClick = true;
            this.m_TPSectorCheckComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPSectorCheckComboBox.DropDownHeight = 1;
            this.m_TPSectorCheckComboBox.FormattingEnabled = true;
            this.m_TPSectorCheckComboBox.IntegralHeight = false;
            this.m_TPSectorCheckComboBox.Location = new System.Drawing.Point(332, 6);
            this.m_TPSectorCheckComboBox.Name = "m_TPSectorCheckComboBox";
            this.m_TPSectorCheckComboBox.ShowSelection = false;
            this.m_TPSectorCheckComboBox.Size = new System.Drawing.Size(145, 21);
            this.m_TPSectorCheckComboBox.TabIndex = 38;
            this.m_TPSectorCheckComboBox.ValueSeparator = ", ";
            this.m_TPSectorCheckComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPSectorCheckComboBox_ItemCheck);
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSector.Location = new System.Drawing.Point(281, 8);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(45, 13);
            this.m_LabelSector.TabIndex = 37;
            this.m_LabelSector.Text = "Sector :";
            // 
            // m_LabelSlab
            // 
            this.m_LabelSlab.AutoSize = true;
            this.m_LabelSlab.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSlab.Location = new System.Drawing.Point(76, 9);
            this.m_LabelSlab.Name = "m_LabelSlab";
            this.m_LabelSlab.Size = new System.Drawing.Size(34, 13);
            this.m_LabelSlab.TabIndex = 36;
            this.m_LabelSlab.Text = "Slab :";
            // 
            // m_TPSlabCheckComboBox
            // 
            this.m_TPSlabCheckComboBox.CheckOnClick = true;
            this.m_TPSlabCheckComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPSlabCheckComboBox.DropDownHeight = 1;
            this.m_TPSlabCheckComboBox.FormattingEnabled = true;
            this.m_TPSlabCheckComboBox.IntegralHeight = false;
            this.m_TPSlabCheckComboBox.Location = new System.Drawing.Point(112, 6);
            this.m_TPSlabCheckComboBox.Name = "m_TPSlabCheckComboBox";
            this.m_TPSlabCheckComboBox.ShowSelection = false;
            this.m_TPSlabCheckComboBox.Size = new System.Drawing.Size(163, 21);
            this.m_TPSlabCheckComboBox.TabIndex = 35;
            this.m_TPSlabCheckComboBox.ValueSeparator = ", ";
            this.m_TPSlabCheckComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPSlabCheckComboBox_ItemCheck);
            // 
            // m_txtMaxValue
            // 
            this.m_txtMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxValue.Location = new System.Drawing.Point(486, 36);
            this.m_txtMaxValue.MaxLength = 10;
            this.m_txtMaxValue.Name = "m_txtMaxValue";
            this.m_txtMaxValue.Size = new System.Drawing.Size(46, 21);
            this.m_txtMaxValue.TabIndex = 34;
            this.m_txtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtMaxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtMaxValue_KeyPress);
            // 
            // m_lblMaxVal
            // 
            this.m_lblMaxVal.AutoSize = true;
            this.m_lblMaxVal.Location = new System.Drawing.Point(406, 40);
            this.m_lblMaxVal.Name = "m_lblMaxVal";
            this.m_lblMaxVal.Size = new System.Drawing.Size(74, 13);
            this.m_lblMaxVal.TabIndex = 33;
            this.m_lblMaxVal.Text = "Max Value (%)";
            // 
            // m_txtMinValue
            // 
            this.m_txtMinValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMinValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMinValue.Location = new System.Drawing.Point(332, 36);
            this.m_txtMinValue.MaxLength = 10;
            this.m_txtMinValue.Name = "m_txtMinValue";
            this.m_txtMinValue.Size = new System.Drawing.Size(45, 21);
            this.m_txtMinValue.TabIndex = 32;
            this.m_txtMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtMinValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtMinValue_KeyPress);
            // 
            // m_lblMinVal
            // 
            this.m_lblMinVal.AutoSize = true;
            this.m_lblMinVal.Location = new System.Drawing.Point(255, 38);
            this.m_lblMinVal.Name = "m_lblMinVal";
            this.m_lblMinVal.Size = new System.Drawing.Size(71, 13);
            this.m_lblMinVal.TabIndex = 30;
            this.m_lblMinVal.Text = "Min Value (%)";
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 3);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 18;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click_1);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 3);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 17;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click_1);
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
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 180);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(968, 33);
            this.m_PanelLabel.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.m_PanelLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(968, 261);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_PanelBody);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(968, 228);
            this.panel2.TabIndex = 21;
            // 
            // CFrmBankDepositRateSavingsRates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 261);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.Name = "CFrmBankDepositRateSavingsRates";
            this.Text = "Savings";
            this.Load += new System.EventHandler(this.CFrmBankDepositRateSavingsRates_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBankDepositRateSavingsRates_KeyDown);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #region Constructor/Destructor
        /// <summary>
        /// Sizes the form from the base width and height and records that size for the Title
        /// toggle. It also hooks the inner grid's ColumnDisplayIndexChanged, so a dragged column
        /// order is kept in m_objColumnInfo.
        /// </summary>
        public CFrmBankDepositRateSavingsRates()
        {
            InitializeComponent();
            this.Size = new Size(m_nWidth, m_nHeight);
            m_objWindowTitleSize = this.Size;
            m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
        }
        #endregion Constructor/Destructor

       /// <summary>
       /// Plain accessors. The ItemCheck handlers write through them, and a workspace restore sets
       /// them before SetAttributes copies them into the workspace strings.
       /// </summary>
       public string ItemSlabs
        {
            set
            {
                m_strItemSlabs = value;
            }
            get
            {
                return m_strItemSlabs;
            }
        }

        public string ItemSector
        {
            set
            {
                m_strItemSector = value;
            }
            get
            {
                return m_strItemSector;
            }
        }

        public string ItemBankNames
        {
            set
            {
                m_strItemBankNames = value;
            }
            get
            {
                return m_strItemBankNames;
            }
        }

        /// <summary>
        /// When set before a restore, CallBackOnMainThread moves this value into the workspace
        /// minimum on its first filtered pass and then replaces it with the text box value.
        /// </summary>
        public string MinimumValue
        {
            set
            {
                m_strMinValue = value;
            }
            get
            {
                return m_strMinValue;
            }
        }

        public string MaximumValue
        {
            set
            {
                m_strMaxValue = value;
            }
            get
            {
                return m_strMaxValue;
            }
        }

        /// <summary>
        /// Holds "ALL", " &lt;= 4", " &gt; 4" or empty. On the workspace path, an empty value means
        /// no ROI filter at all.
        /// </summary>
        public string ROIValue
        {
            set
            {
                m_strROI = value;
            }
            get
            {
                return m_strROI;
            }
        }

        /// <summary>
        /// this property sets flag to true when eq market statistics is linking otherwise false
        /// </summary>
        public bool IsLinkEqMarketStatistics
        {
            get
            {
                return m_bIsEqMarketStatistics;
            }
            set
            {
                m_bIsEqMarketStatistics = value;
            }
        }

        public CUserPrivilegesInfo UserPrivilegesObject
        {
            set
            {
                m_objUserPrivilegesInfo = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Portfolio Selected in Combo Box of Portfolio Selection Window for Workspace save Layout
        /// </summary>
        public string SelectedPortFolio
        {
            get
            {
                return m_SelectedPortfolio;
            }
            set
            {
                m_SelectedPortfolio = value;
            }
        }

        /// <summary>
        /// Gets or Sets the flag when apply button is clicked in Portfolio Selection Window for Workspace save Layout
        /// </summary>
        public bool IsPortFolioCheck
        {
            get
            {
                return m_bIsPortfolioApplied;
            }
            set
            {
                m_bIsPortfolioApplied = value;
            }
        }


        /// <summary>
        /// This interface call is returning the window name
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            return "CFrmBankDepositRateSavingsRates";
        }


        /// <summary>
        /// Hashtable.Add throws ArgumentException for a key that is already present, so a second
        /// call on the same form throws. FillROICombo catches that and returns -1 before it touches
        /// the combo.
        /// </summary>
        public void FillRoiDictionary()
        {
            m_hashtableRoi.Add(4, m_strUpto4);
            m_hashtableRoi.Add(5, m_strAbove4);
        }

        /// <summary>
        /// This event will call to load BankDepositRates window with default parameters.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmBankDepositRateSavingsRates_Load(object sender, EventArgs e)
        {
            // When the base flag CheckWorkSpaceLoad is set, SetAttributes is not run from here.
            // The flag is then cleared in either case.
            try
            {
                base.Tag = "Savings";
                CUIColumnInfo objColumninfo = new CUIColumnInfo();
                if (!(CheckWorkSpaceLoad))
                {
                    SetAttributes();
                }
                CheckWorkSpaceLoad = false;

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRateSavingsRates", "CFrmBankDepositRateSavingsRates_Load()", ex.Message, 3);
            }
        }

        /// <summary>
        /// A null m_objColumnInfo means a fresh window, so the stored profile is read. A non-null
        /// one means a workspace restore: the saved item strings are copied, the masters are
        /// loaded, and the saved items are re-checked, which needs the combos filled first.
        /// FormAndProcessRequest comes last because it reads the filter state prepared above.
        /// </summary>
        public void SetAttributes()
        {
            base.Tag = "Savings";
            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                base.ReadWebUISettings(base.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bIsComingFromWorkSpace = true;
                m_strWorkspaceItemSector = m_strItemSector;
                m_strWorkspaceItemSlabs = m_strItemSlabs;
                m_strWorkspaceItemBankNames = m_strItemBankNames;
                GetBankDepositRatesMasters();
                ItemCheckForWorkspace();
            }

            // Rebuilds the columns of both grids from whichever profile was chosen above, before
            // grid properties and visual settings are applied to them.
            UpdateColumnProfileInGridView(m_objColumnInfo);

            // allow to customize the columns and show context menu when user right click on the window.
            this.ContextMenuStrip = m_ContextMenuStrip;

            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            SetGridProperties(m_dgvGridView.m_dgvGridView, true);
            SetGridProperties(m_dgvGridViewForExcel.m_dgvGridView, true);
            // On a fresh window the masters are loaded here instead, after the columns are in
            // place.
            if (!(m_bIsComingFromWorkSpace))
            {
                GetBankDepositRatesMasters();
            }
            // assign the form property.
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            m_TxtBoxLabel.Text = m_strLabel;

            // If the base has visual settings, the workspace copy is applied. Otherwise the stored
            // settings are read and also kept as m_objVisualSettingWorkSpace, which the label's
            // LostFocus handler and both zoom handlers use.
            if (null != VisualSettings)
            {
                CVisualSettingStructure VisualSettingWorkspace = m_objVisualSettingWorkSpace;
                SetVisualSetting(VisualSettingWorkspace);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                base.ReadWebVisualSettings(base.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            // Applies the base ScrollBars value to the visible grid and ticks the matching menu
            // item.
            SetScrollBars(base.ScrollBars);

            // Sends the rates request with the selections or workspace strings prepared above.
            FormAndProcessRequest();

        }

        /// <summary>
        /// Builds the same columns on both grids, one per selected column. Each column is named by
        /// its ASCII-decoded name bytes and headed by its display name. DataPropertyName equals the
        /// name, so a bound DataTable fills a column only when it has a column of that name. Every
        /// column starts NotSortable, so header clicks don't sort by themselves;
        /// m_dgvGridView_CellClick makes the two sortable columns Programmatic.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.m_dgvGridView.Columns.Clear();
            // With auto generation off, binding a table adds no columns beyond the profile.
            m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                // assign the column profile.
                m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Columns of datagridview created for exporting data to excel
            m_dgvGridViewForExcel.m_dgvGridView.Columns.Clear();
            m_dgvGridViewForExcel.m_dgvGridView.AutoGenerateColumns = false;
            // The hidden export grid gets identical columns, so the exported file has the same
            // column set as the screen.
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridViewForExcel.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridViewForExcel.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridViewForExcel.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridViewForExcel.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridViewForExcel.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridViewForExcel.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// This method gets the masters of BankDepositRates(SectorName and BankNames).
        /// </summary>
        private void GetBankDepositRatesMasters()
        {
            try
            {


                // The masters filter reads "|<REPORT_TYPEID code>=5|", with pipes at both ends.
                // User id and key are sent as null.
                string strFilter = "";
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_nSegmentId = 1;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.GetMasterHistoricRequestV2);
                m_stRequestStructure.l_nInstrumentType = 1;
                strFilter = '|'.ToString() + (int)WebServiceConstant.QueryCriteria.REPORT_TYPEID + "=" + m_nReportTypeId + '|';
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);

                // m_objMastersDataSet is passed by reference with the masters request.
                // FillSlabCheckCombo must run before FillSlabCombo, which reads and trims the slab
                // list it builds. Each Fill step returns -1 on an empty table or an exception, and
                // the chain stops at the first failure; a failed sector fill therefore leaves bank
                // names and ROI unfilled.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objMastersDataSet);

                //FillSlabCombo
                if (-1 == FillSlabCheckCombo())
                {
                    return;
                }

                if (-1 == FillSlabCombo())
                {
                    return;
                }

                // Fill Sector Name Combo
                if (-1 == FillSectorCombo())
                {
                    return;
                }
                // Fill Bank Names Combo
                if (-1 == FillBankNamesCombo())
                {
                    return;
                }

                if (-1 == FillROICombo())
                {
                    return;
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetBankDepositRatesMasters()", ex.Message, 3);
            }
        }

        private short FillROICombo()
        {
            try
            {
                FillRoiDictionary();
                
               
                    // The DataSource is cleared first because WinForms refuses changes to Items
                    // while a data source is set. The dictionary call above comes first, so if it
                    // throws, the combo keeps its previous items.
                    m_TPROIComboBox.DataSource = null;
                    m_TPROIComboBox.Items.Clear();
                    m_TPROIComboBox.Items.Add(m_strALL_ROI);
                    m_TPROIComboBox.Items.Add(m_strUpto4);
                    m_TPROIComboBox.Items.Add(m_strAbove4);
                
            }
            catch (System.Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillROICombo()", objException.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method is used to fill the Slabs in the slab Combobox.
        /// </summary>
        /// <returns></returns>
        private short FillSlabCombo()
        {
            try
            {
                // With fewer than three tables nothing is changed and 0 is returned. An empty
                // Tables[2] returns -1.
                if (m_objMastersDataSet.Tables.Count > 2)
                {
                    if (!(m_objMastersDataSet.Tables[2].Rows.Count > 0))
                    {
                        return -1;
                    }
                    
                    // Drops index 0, the ALL entry FillSlabCheckCombo put there, from the shared
                    // slab list itself, so the plain combo lists only real slabs.
                    m_ArrayListSlabs.RemoveAt(0);

                    
                    {
                        m_TPSlabComboBox.Items.Clear();
                        for (int i = 0; m_ArrayListSlabs.Count > i; i++)
                        {
                            m_TPSlabComboBox.Items.Add(m_ArrayListSlabs[i]);
                        }
                    }
                    
                }
            }

            catch (System.Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSlabCheckCombo()", objException.Message, 3);
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// This method is used to fill the Slabs in the slab CheckCombobox.
        /// </summary>
        /// <returns></returns>
        private short FillSlabCheckCombo()
        {
            try
            {
                // Needs at least three tables and a non-empty Tables[2], as in FillSlabCombo.
                // Fewer tables return 0 with nothing filled.
                if (m_objMastersDataSet.Tables.Count > 2)
                {
                    if (!(m_objMastersDataSet.Tables[2].Rows.Count > 0))
                    {
                        return -1;
                    }

                    {
                        string StrTagValue = "";
                        
                        m_TPSlabCheckComboBox.Items.Clear();
                        m_ArrayListSlabs.Clear();
                        // ALL is added first so it sits at index 0, where the ItemCheck handlers
                        // expect it. Only the item's Tag string is added to the combo, not the
                        // item object.
                        CTPCheckComboBoxItemMVT objCheckComboBoxItemMVT = new CTPCheckComboBoxItemMVT(TERMINAL_PF_COMBOBOX_SELECT_ALL, m_TPSlabCheckComboBox.Items.Count);
                        objCheckComboBoxItemMVT.Tag = TERMINAL_PF_COMBOBOX_SELECT_ALL;

                        m_TPSlabCheckComboBox.Items.Add(objCheckComboBoxItemMVT.Tag);
                        m_ArrayListSlabs.Add(TERMINAL_PF_COMBOBOX_SELECT_ALL);

                        // Duplicates are dropped by a linear Contains check, so each slab appears
                        // once, in the order first seen. For example, rows A, B, A give ALL, A, B.
                        for (int i = 0; i < m_objMastersDataSet.Tables[2].Rows.Count; i++)
                        {
                            StrTagValue = Convert.ToString(m_objMastersDataSet.Tables[2].Rows[i]["sSlabDesc"]);
                            if (m_ArrayListSlabs.Contains(StrTagValue) == false)
                            {
                                objCheckComboBoxItemMVT = new CTPCheckComboBoxItemMVT(StrTagValue, m_TPSlabCheckComboBox.Items.Count);
                                objCheckComboBoxItemMVT.Tag = StrTagValue;

                                m_TPSlabCheckComboBox.Items.Add(objCheckComboBoxItemMVT.Tag);
                                m_ArrayListSlabs.Add(StrTagValue);
                            }

                        }

                        // Appends the whole list, ALL included, to the request list. That list is
                        // not cleared here first.
                        m_ArrayListSlabs_ForRequest.AddRange(m_ArrayListSlabs);

                        // select the all option.
                        m_TPSlabCheckComboBox.Text = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                        // Starts with ALL checked, matching the combo text set just above.
                        m_TPSlabCheckComboBox.SetItemChecked(0, true);

                        // Appends to the load-time string. For ALL, A and B it becomes "ALL~A~B~",
                        // and removing "ALL~" leaves "A~B~".
                        for (int i = 0; m_ArrayListSlabs.Count > i; i++)
                        {
                            m_strSlabs_Form_Load += (m_ArrayListSlabs[i]) + "~";
                        }

                        if (m_strSlabs_Form_Load.Contains("ALL~"))
                        {
                            m_strSlabs_Form_Load = m_strSlabs_Form_Load.Replace("ALL~", "");
                        }
                    }
                }
            }

            catch (System.Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSlabCheckCombo()", objException.Message, 3);
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// This method is used to fill the BankNames in the Combobox.
        /// </summary>
        /// <returns></returns>
        private short FillBankNamesCombo()
        {
            try
            {
                // Bank names come from Tables[3]. If the reply has fewer than four tables, that
                // indexer throws, and the catch logs the exception and returns -1.
                if (m_objMastersDataSet.Tables.Count > 1)
                {
                    if (!(m_objMastersDataSet.Tables[3].Rows.Count > 0))
                    {
                        return -1;
                    }

                    {
                        string StrTagValue = "";
                        DataSet objDataSet = new DataSet();
                        CTPCheckComboBoxItemMVT objCheckComboBoxItemMVT;
                        m_TPBankNameCheckComboBox.Items.Clear();
                        m_ArrayListBankNames.Clear();
                        objCheckComboBoxItemMVT = new CTPCheckComboBoxItemMVT(TERMINAL_PF_COMBOBOX_SELECT_ALL, m_TPBankNameCheckComboBox.Items.Count);
                        objCheckComboBoxItemMVT.Tag = TERMINAL_PF_COMBOBOX_SELECT_ALL;

                        m_TPBankNameCheckComboBox.Items.Add(objCheckComboBoxItemMVT.Tag);
                        m_ArrayListBankNames.Add(TERMINAL_PF_COMBOBOX_SELECT_ALL);

                        // Company names are deduplicated in the same way as slabs, so each bank
                        // appears once after ALL, in the order first seen.
                        for (int i = 0; i < m_objMastersDataSet.Tables[3].Rows.Count; i++)
                        {
                            StrTagValue = Convert.ToString(m_objMastersDataSet.Tables[3].Rows[i]["sCompanyName"]);
                            if (m_ArrayListBankNames.Contains(StrTagValue) == false)
                            {
                                objCheckComboBoxItemMVT = new CTPCheckComboBoxItemMVT(StrTagValue, m_TPBankNameCheckComboBox.Items.Count);
                                objCheckComboBoxItemMVT.Tag = StrTagValue;

                                m_TPBankNameCheckComboBox.Items.Add(objCheckComboBoxItemMVT.Tag);
                                m_ArrayListBankNames.Add(StrTagValue);
                            }
                        }            
                        // As with slabs, the full list, ALL included, is appended to the request
                        // list, and the load-time string drops "ALL~".
                        m_ArrayListBankNames_ForRequest.AddRange(m_ArrayListBankNames);

                        // select the all option.
                        m_TPBankNameCheckComboBox.Text = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                        m_TPBankNameCheckComboBox.SetItemChecked(0, true);              

                        for (int i = 0; m_ArrayListBankNames.Count > i; i++)
                        {
                            m_strBankNames_Form_Load += (m_ArrayListBankNames[i]) + "~";
                        }

                        if (m_strBankNames_Form_Load.Contains("ALL~"))
                        {
                            m_strBankNames_Form_Load = m_strBankNames_Form_Load.Replace("ALL~", "");
                        }
                    }
                }
            }

            catch (System.Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillBankNameCombo()", objException.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method is used to fill the Sector in the Sector Combobox.
        /// </summary>
        /// <returns></returns>
        private short FillSectorCombo()
        {
            try
            {
                // Sectors come from Tables[0], column nSecName. With no tables, 0 is returned and
                // nothing is filled; an empty table returns -1 and stops the master chain before
                // banks and ROI.
                if (m_objMastersDataSet.Tables.Count > 0)
                {
                    if (!(m_objMastersDataSet.Tables[0].Rows.Count > 0))
                    {
                        return -1;
                    }

                    {
                        string StrTagValue = "";
                        CTPCheckComboBoxItemMVT objCheckComboBoxItemMVT;
                        m_TPSectorCheckComboBox.Items.Clear();
                        m_ArrayListSectorName.Clear();
                        objCheckComboBoxItemMVT = new CTPCheckComboBoxItemMVT(TERMINAL_PF_COMBOBOX_SELECT_ALL, m_TPSectorCheckComboBox.Items.Count);
                        objCheckComboBoxItemMVT.Tag = TERMINAL_PF_COMBOBOX_SELECT_ALL;

                        m_TPSectorCheckComboBox.Items.Add(objCheckComboBoxItemMVT.Tag);
                        m_ArrayListSectorName.Add(TERMINAL_PF_COMBOBOX_SELECT_ALL);

                        for (int i = 0; i < m_objMastersDataSet.Tables[0].Rows.Count; i++)
                        {
                            StrTagValue = Convert.ToString(m_objMastersDataSet.Tables[0].Rows[i]["nSecName"]);
                            if (m_ArrayListSectorName.Contains(StrTagValue) == false)
                            {
                                objCheckComboBoxItemMVT = new CTPCheckComboBoxItemMVT(StrTagValue, m_TPSectorCheckComboBox.Items.Count);
                                objCheckComboBoxItemMVT.Tag = StrTagValue;

                                m_TPSectorCheckComboBox.Items.Add(objCheckComboBoxItemMVT.Tag);
                                m_ArrayListSectorName.Add(StrTagValue);
                            }
                        }

                        // Same append rule as the other lists: the full list, ALL included, goes
                        // into the request list.
                        m_ArrayListSectorName_ForRequest.AddRange(m_ArrayListSectorName);

                        // select the all option.
                        m_TPSectorCheckComboBox.Text = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                        m_TPSectorCheckComboBox.SetItemChecked(0, true);
                   

                        for (int i = 0; m_ArrayListSectorName.Count > i; i++)
                        {
                            m_strSectorName_Form_Load += (m_ArrayListSectorName[i]) + "~";
                        }

                        if (m_strSectorName_Form_Load.Contains("ALL~"))
                        {
                            m_strSectorName_Form_Load = m_strSectorName_Form_Load.Replace("ALL~", "");
                        }
                    }
                }
            }

            catch (System.Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSectorCombo()", objException.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This event will refresh the grid with new data in LIVE mode
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {

                lock (m_objDataSet)
                {
                    // Filtering runs only after Apply has been clicked or during a workspace
                    // restore. Otherwise the else branch at the end binds the whole rates table as
                    // received.
                    if (m_bISButtonClicked||m_bIsComingFromWorkSpace )
                    {
                        string case1;
                        string case2;
                        // The previous bounds are saved before the text boxes overwrite them. On a
                        // restore they are the values set through MinimumValue and MaximumValue;
                        // they become the workspace bounds used below and are written into the
                        // text boxes at the end.
                        case1 = m_strMinValue;
                        case2 = m_strMaxValue;

                        m_strWorkspaceMaxValue = (case2);
                        m_strWorkspaceMinValue = (case1);

                        m_strMinValue = m_txtMinValue.Text;
                        m_strMaxValue = m_txtMaxValue.Text;

                        string strTemp = "";

                        DataSet ObjDataSet = new DataSet();
                        ObjDataSet = m_objDataSet;
                        DataTable ObjDataTable = new DataTable();
                        // Filtering runs on the rates, the reply's Tables[1], the table the "no
                        // filter" bindings use. The DataSet from the service must therefore hold
                        // at least two tables, or the indexer throws and the catch below logs the
                        // failure.
                        DataView ObjDataView = ObjDataSet.Tables[1].DefaultView;

                        // On the user path the bounds come from the text boxes and are formatted
                        // with two decimals. On the workspace path, in the else branch, the saved
                        // bounds are inserted exactly as stored.
                        if (!m_bIsComingFromWorkSpace)
                        {
                    

                            // With ROI ALL only the typed bounds filter. Min 2 alone gives "( nROI
                            // >= 2.00 )", and max 3.5 alone gives "( nROI  <= 3.50 )". Both
                            // together give "( nROI >= 2.00 AND nROI  <= 3.50 )", which replaces
                            // what the single-bound checks built.
                            if (m_TPROIComboBox.Text.Trim() == m_strALL_ROI)
                            {

                                if (m_txtMaxValue.Text == "")
                                {
                                    if (m_txtMinValue.Text != "")
                                    {
                                        strTemp += "( nROI";
                                        strTemp = strTemp + " >= " + Convert.ToDouble(m_txtMinValue.Text).ToString("0.00") + " )";
                                    }
                                }

                                if (m_txtMinValue.Text == "")
                                {
                                    if (m_txtMaxValue.Text != "")
                                    {
                                        strTemp = strTemp + "( nROI  <= " + Convert.ToDouble(m_txtMaxValue.Text).ToString("0.00") + " )";
                                    }
                                }
                                if (m_txtMinValue.Text != "" && m_txtMaxValue.Text != "")
                                {
                                    strTemp = "";
                                    strTemp += "( nROI" + " >= " + Convert.ToDouble(m_txtMinValue.Text).ToString("0.00") + " AND nROI  <= " + Convert.ToDouble(m_txtMaxValue.Text).ToString("0.00") + " )";
                                }

                                // With no bounds and ROI ALL, the full table is bound here. The
                                // shared code after the branches then applies the empty filter and
                                // binds the same rows again as a copy.
                                if (m_txtMinValue.Text == "" && m_txtMaxValue.Text == "")
                                {
                                    m_dgvGridView.TPNoOfRecords = (short)WebServiceConstant.GenralConstants.PAGING_NO_OF_RECORDS;
                                    m_dgvGridView.TPDataSource = m_objDataSet.Tables[1];

                                    m_dgvGridViewForExcel.TPNoOfRecords = (short)m_objDataSet.Tables[1].Rows.Count;
                                    m_dgvGridViewForExcel.TPDataSource = m_objDataSet.Tables[1];
                                }
                            }
                            else
                            {
                                // With a band chosen, m_strROI is added as one more condition.
                                // Upto 4 % with min 2 gives "( nROI >= 2.00 AND nROI  <= 4 )";
                                // Above 4 % with no bounds gives "( nROI  > 4 )".
                                if (m_txtMaxValue.Text == "")
                                {

                                    if (m_txtMinValue.Text != "")
                                    {
                                        strTemp += "( nROI";
                                        strTemp += " >= " + Convert.ToDouble(m_txtMinValue.Text).ToString("0.00") + " AND nROI " + m_strROI + " )";
                                    }
                                }
                                if (m_txtMinValue.Text == "")
                                {
                                    if (m_txtMaxValue.Text != "")
                                    {
                                        strTemp = strTemp + "( nROI  <= " + Convert.ToDouble(m_txtMaxValue.Text).ToString("0.00") + " AND nROI " + m_strROI + " )";
                                    }
                                }
                                if (m_txtMinValue.Text == "" && m_txtMaxValue.Text == "")
                                {
                                    strTemp = strTemp + "( nROI " + m_strROI + " )";
                                }
                                // Both bounds together restart the string, so the result holds
                                // both bounds and the band in one clause.
                                if (m_txtMinValue.Text != "" && m_txtMaxValue.Text != "")
                                {
                                    strTemp = "";
                                    strTemp += "( nROI" + " >= " + Convert.ToDouble(m_txtMinValue.Text).ToString("0.00") + " AND nROI  <= " + Convert.ToDouble(m_txtMaxValue.Text).ToString("0.00") + " AND nROI " + m_strROI + " )";
                                }
                            }
                        }
                        else
                        {
                            // An empty saved ROI binds the whole table without a filter. strTemp
                            // stays empty, so the shared binding below shows all rows again.
                            if (m_strROI == "" && m_bIsComingFromWorkSpace==true)
                            {
                                m_dgvGridView.TPNoOfRecords = (short)WebServiceConstant.GenralConstants.PAGING_NO_OF_RECORDS;
                                m_dgvGridView.TPDataSource = m_objDataSet.Tables[1];

                                m_dgvGridViewForExcel.TPNoOfRecords = (short)m_objDataSet.Tables[1].Rows.Count;
                                m_dgvGridViewForExcel.TPDataSource = m_objDataSet.Tables[1];
                            }
                            else
                            {
                                // Same cases as the user path, but the saved bounds go in
                                // unformatted: a saved "2" gives "( nROI >= 2 )".
                                if (m_strROI == m_strALL_ROI)
                                {

                                    if (m_strWorkspaceMaxValue == "")
                                    {
                                        if (m_strWorkspaceMinValue != "")
                                        {
                                            strTemp += "( nROI";
                                            strTemp = strTemp + " >= " + m_strWorkspaceMinValue + " )";
                                        }
                                    }

                                    if (m_strWorkspaceMinValue == "")
                                    {
                                        if (m_strWorkspaceMaxValue != "")
                                        {
                                            strTemp = strTemp + "( nROI  <= " + m_strWorkspaceMaxValue + " )";
                                        }
                                    }
                                    if (m_strWorkspaceMinValue != "" && m_strWorkspaceMaxValue != "")
                                    {
                                        strTemp = "";
                                        strTemp += "( nROI" + " >= " + m_strWorkspaceMinValue + " AND nROI  <= " + m_strWorkspaceMaxValue + " )";
                                    }

                                    if (m_strWorkspaceMinValue == "" && m_strWorkspaceMaxValue == "")
                                    {
                                        m_dgvGridView.TPNoOfRecords = (short)WebServiceConstant.GenralConstants.PAGING_NO_OF_RECORDS;
                                        m_dgvGridView.TPDataSource = m_objDataSet.Tables[1]; 
                                        
                                        m_dgvGridViewForExcel.TPNoOfRecords = (short)m_objDataSet.Tables[1].Rows.Count;
                                        m_dgvGridViewForExcel.TPDataSource = m_objDataSet.Tables[1];
                                    }
                                }
                                
                                else
                                {

                                    // With a saved band, each case adds "AND nROI " plus the saved
                                    // fragment. A saved max of 6 with " > 4" gives "( nROI  <= 6
                                    // AND nROI  > 4 )".
                                    if (m_strWorkspaceMaxValue == "")
                                    {
                                        if (m_strWorkspaceMinValue != "")
                                        {
                                            strTemp += "( nROI";
                                            strTemp += " >= " + m_strWorkspaceMinValue + " AND nROI " + m_strROI + " )";
                                        }
                                    }
                                    if (m_strWorkspaceMinValue == "")
                                    {
                                        if (m_strWorkspaceMaxValue != "")
                                        {
                                            strTemp = strTemp + "( nROI  <= " + m_strWorkspaceMaxValue + " AND nROI " + m_strROI + " )";
                                        }
                                    }
                                    if (m_strWorkspaceMinValue == "" && m_strWorkspaceMaxValue == "")
                                    {
                                        strTemp = strTemp + "( nROI " + m_strROI + " )";
                                    }
                                    if (m_strWorkspaceMinValue != "" && m_strWorkspaceMaxValue != "")
                                    {
                                        strTemp = "";
                                        strTemp += "( nROI" + " >= " + m_strWorkspaceMinValue + " AND nROI  <= " + m_strWorkspaceMaxValue + " AND nROI " + m_strROI + " )";
                                    }
                                }
                            }
                        }
                        // RowFilter syntax errors from malformed bounds throw here. The catch at
                        // the end of the method logs them, and the grid keeps its previous
                        // contents.
                        ObjDataView.RowFilter = strTemp;
                        // ToTable copies the matching rows into a new table, so both grids hold a
                        // snapshot that changes only on the next callback.
                        ObjDataTable = ObjDataView.ToTable();
                        // The visible grid pages by a fixed count, while the export grid gets the
                        // full row count so export covers every filtered row. The count is cast to
                        // short, which holds at most 32767.
                        m_dgvGridView.TPNoOfRecords = (short)WebServiceConstant.GenralConstants.PAGING_NO_OF_RECORDS;
                        m_dgvGridView.TPDataSource = ObjDataTable;

                        m_dgvGridViewForExcel.TPNoOfRecords = (short)ObjDataTable.Rows.Count;
                        m_dgvGridViewForExcel.TPDataSource = ObjDataTable;
                    }
                    else
                    {
                        // Before any Apply or workspace restore, the unfiltered rates table is
                        // bound directly to both grids.
                        m_dgvGridView.TPNoOfRecords = (short)WebServiceConstant.GenralConstants.PAGING_NO_OF_RECORDS;
                        m_dgvGridView.TPDataSource = m_objDataSet.Tables[1];

                        m_dgvGridViewForExcel.TPNoOfRecords = (short)m_objDataSet.Tables[1].Rows.Count;
                        m_dgvGridViewForExcel.TPDataSource = m_objDataSet.Tables[1];
                    }
                    // After a restore, the saved state goes back into the controls once and the
                    // flag is cleared, so later callbacks read the text boxes and combo. ROI
                    // mapping: empty or ALL shows ALL, " <= 4" shows Upto 4 %, and any other value
                    // shows Above 4 %.
                    if(m_bIsComingFromWorkSpace==true)
                    {
                        m_bIsComingFromWorkSpace = false;
                        if (m_strROI == "")
                        {m_TPROIComboBox.Text = m_strALL_ROI;}
                        else
                        {
                            if (m_strROI == m_strALL_ROI)
                            {
                                m_TPROIComboBox.Text = m_strALL_ROI;
                            }
                            else
                            {
                                if (m_strROI == m_strValueForUpto4)
                                {
                                    m_TPROIComboBox.Text = m_strUpto4;
                                }
                                else
                                {
                                    m_TPROIComboBox.Text = m_strAbove4;
                                }
                            }
                        }
                        // Writes into the text boxes the bounds saved at the top of this pass,
                        // which are the values set before the restore.
                        m_txtMaxValue.Text = m_strWorkspaceMaxValue;
                        m_txtMinValue.Text = m_strWorkspaceMinValue;
                    }

                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRateSavingsRates", "CallBackOnMainThread()", ex.Message, 3);
            }
        }

        public override void ProcessFunctionAsync()
        {

        }
        
        #region Form I/O Events

        /// <summary>
        /// This event is used for slab multiple item selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPSlabCheckComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // The handler detaches itself while it changes check states, so its own changes
                // don't run it again. It reattaches on both the normal path and the exception
                // path.
                m_TPSlabCheckComboBox.ItemCheck -= new ItemCheckEventHandler(m_TPSlabCheckComboBox_ItemCheck);
                if (null != sender)
                {
                    // Clicking ALL off clears every check and the list and sets ItemSlabs to "-1";
                    // Apply then finds no slab and shows "Please Select Slab.". Clicking ALL on
                    // selects every item and sets ItemSlabs to ALL, which Apply sends as is, so
                    // the list is left untouched.
                    if (e.Index == 0)
                    {
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            IsItemSlabs = false;
                            ItemSlabs = "-1";
                            m_TPSlabCheckComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            m_ArrayListSlabs.Clear();
                        }
                        else
                        {
                            IsItemSlabs = true;
                            ItemSlabs = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPSlabCheckComboBox.selectAllItems();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPSlabCheckComboBox.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPSlabCheckComboBox.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            // Unchecking one slab also unchecks ALL, since not every slab is
                            // checked any more.
                            if (m_TPSlabCheckComboBox.CheckedIndices.Contains(0))
                                m_TPSlabCheckComboBox.SetItemChecked(0, false);
                            m_TPSlabCheckComboBox.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            // The clicked item is set to its new state explicitly, so CheckedItems
                            // already includes it when counted and when the list is rebuilt.
                            // Example: ALL plus three slabs with two checked; checking the third
                            // gives 3 checked of 4 items, so ALL is checked too.
                            m_TPSlabCheckComboBox.SetItemChecked(e.Index, true);
                            if (m_TPSlabCheckComboBox.CheckedItems.Count == m_TPSlabCheckComboBox.Items.Count - 1)
                                m_TPSlabCheckComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPSlabCheckComboBox.SetItemChecked(e.Index, false);
                        }

                        // clear the slabs in tha array list before checkbox is clicked.
                        m_ArrayListSlabs.Clear();

                        // The list and ItemSlabs are rebuilt from the checked items. Every item,
                        // ALL included, goes into ItemSlabs followed by "~", while the list skips
                        // ALL. With ALL, A and B checked, ItemSlabs becomes "ALL~A~B~", which is
                        // not "ALL", so Apply sends "A~B".
                        m_strActualKeyInfo = "";
                        ItemSlabs = "";

                        // now check for the selected items and add it to array list for request.
                        foreach (var item in m_TPSlabCheckComboBox.CheckedItems)
                        {
                            if (item != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                m_ArrayListSlabs.Add(item);
                            }
                            m_strActualKeyInfo += item + "~";
                            ItemSlabs = m_strActualKeyInfo;
                        }
                        // After any click on a single slab this stays false, even when the click
                        // led to ALL being checked.
                        IsItemSlabs = false;
                    }
                }
                m_TPSlabCheckComboBox.ItemCheck += new ItemCheckEventHandler(m_TPSlabCheckComboBox_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPSlabCheckComboBox.ItemCheck += new ItemCheckEventHandler(m_TPSlabCheckComboBox_ItemCheck);
                CErrorLog.WriteLog("CFrmBankDepositRateSavingsRates", "m_TPSlabCheckComboBox_ItemCheck()", ex.Message, 1);
            }
        }


        /// <summary>
        /// This event is used for Sector multiple item selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPSectorCheckComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Same rules as the slab handler, applied to the sector combo. It detaches itself
                // while setting checks and reattaches on both paths.
                m_TPSectorCheckComboBox.ItemCheck -= new ItemCheckEventHandler(m_TPSectorCheckComboBox_ItemCheck);
                if (null != sender)
                {
                    // Unchecking ALL sets ItemSector to "-1" and empties the list, so Apply
                    // reports "Please Select Sector Name." unless slabs are also empty, which is
                    // reported first.
                    if (e.Index == 0)
                    {
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            IsItemSectorNames = false;
                            ItemSector = "-1";
                            m_TPSectorCheckComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            m_ArrayListSectorName.Clear();
                        }
                        else
                        {
                            IsItemSectorNames = true;
                            ItemSector = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPSectorCheckComboBox.selectAllItems();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPSectorCheckComboBox.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPSectorCheckComboBox.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPSectorCheckComboBox.CheckedIndices.Contains(0))
                                m_TPSectorCheckComboBox.SetItemChecked(0, false);
                            m_TPSectorCheckComboBox.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            // As for slabs, the clicked sector is checked explicitly, and ALL is
                            // checked once every other entry is.
                            m_TPSectorCheckComboBox.SetItemChecked(e.Index, true);
                            if (m_TPSectorCheckComboBox.CheckedItems.Count == m_TPSectorCheckComboBox.Items.Count - 1)
                                m_TPSectorCheckComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPSectorCheckComboBox.SetItemChecked(e.Index, false);
                        }

                        // clear the sector names in tha array list before checkbox is clicked.
                        m_ArrayListSectorName.Clear();

                        // ItemSector gets every checked item followed by "~", while the sector
                        // list skips ALL; m_strActualKeyInfo is overwritten here, dropping
                        // whatever another combo left in it.
                        m_strActualKeyInfo = "";
                        ItemSector = "";

                        // now check for the selected items and add it to array list for request.
                        foreach (var item in m_TPSectorCheckComboBox.CheckedItems)
                        {
                            if (item != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                m_ArrayListSectorName.Add(item);
                            }
                            m_strActualKeyInfo += item + "~";
                            ItemSector = m_strActualKeyInfo;
                        }
                        IsItemSectorNames = false;
                    }
                }
                m_TPSectorCheckComboBox.ItemCheck += new ItemCheckEventHandler(m_TPSectorCheckComboBox_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPSectorCheckComboBox.ItemCheck += new ItemCheckEventHandler(m_TPSectorCheckComboBox_ItemCheck);
                CErrorLog.WriteLog("CFrmBankDepositRateSavingsRates", "m_TPSectorCheckComboBox_ItemCheck()", ex.Message, 1);
            }
        }


        /// <summary>
        /// This event is used for BankName multiple item selection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPBankNameCheckComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Same rules as the slab handler, applied to bank names, with the same detach and
                // reattach around the changes.
                m_TPBankNameCheckComboBox.ItemCheck -= new ItemCheckEventHandler(m_TPBankNameCheckComboBox_ItemCheck);
                if (null != sender)
                {
                    // Unchecking ALL sets ItemBankNames to "-1" and empties the list, which Apply
                    // reports as "Please Select Bank Name." when slabs and sectors are present.
                    if (e.Index == 0)
                    {
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            IsItemBANKNames = false;
                            ItemBankNames = "-1";
                            m_TPBankNameCheckComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            m_ArrayListBankNames.Clear();
                        }
                        else
                        {
                            IsItemBANKNames = true;
                            ItemBankNames = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPBankNameCheckComboBox.selectAllItems();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPBankNameCheckComboBox.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPBankNameCheckComboBox.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPBankNameCheckComboBox.CheckedIndices.Contains(0))
                                m_TPBankNameCheckComboBox.SetItemChecked(0, false);
                            m_TPBankNameCheckComboBox.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPBankNameCheckComboBox.SetItemChecked(e.Index, true);
                            if (m_TPBankNameCheckComboBox.CheckedItems.Count == m_TPBankNameCheckComboBox.Items.Count - 1)
                                m_TPBankNameCheckComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPBankNameCheckComboBox.SetItemChecked(e.Index, false);
                        }

                        // clear the BankName in tha array list before checkbox is clicked.
                        m_ArrayListBankNames.Clear();

                        // Bank names go into the list and ItemBankNames exactly as shown,
                        // apostrophes included; only the request string made by Apply replaces
                        // them.
                        m_strActualKeyInfo = "";
                        ItemBankNames = "";

                        // now check for the selected items and add it to array list for request.
                        foreach (var item in m_TPBankNameCheckComboBox.CheckedItems)
                        {
                            if (item != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                m_ArrayListBankNames.Add(item);
                            }
                            m_strActualKeyInfo += item + "~";
                            ItemBankNames = m_strActualKeyInfo;
                        }
                        IsItemBANKNames = false;
                    }
                }
                m_TPBankNameCheckComboBox.ItemCheck += new ItemCheckEventHandler(m_TPBankNameCheckComboBox_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPBankNameCheckComboBox.ItemCheck += new ItemCheckEventHandler(m_TPBankNameCheckComboBox_ItemCheck);
                CErrorLog.WriteLog("CFrmBankDepositRateSavingsRates", "m_TPBankNameCheckComboBox_ItemCheck()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This event is used to apply the data from the Combo and the entered text.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            double dMinValue, dMaxValue;
            // Bounds are compared only when both are present and both parse. Min 5 with max 3
            // shows the message and returns before any state changes; min 3 with max 5 continues.
            if (m_txtMinValue.Text != "" && m_txtMaxValue.Text != "" && double.TryParse(m_txtMinValue.Text, out dMinValue) && double.TryParse(m_txtMaxValue.Text, out dMaxValue) && dMinValue > dMaxValue)
            {
                CTopMostMessageBox.Show("Min Value cannot be greater than Max Value.", "Savings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // m_bISButtonClicked is set before the selection checks below, so it stays true even
            // when one of them returns with a message, and later callbacks apply the filter.
            m_IsApplyBtnFlag = true;
            m_strSectorName = "";
            m_strBankName = "";
            m_strSlabs = "";
            m_bISButtonClicked = true;

            // Each selection becomes "ALL" when its handler set the item string to ALL; otherwise
            // its list is joined with "~" and the trailing "~" trimmed. A list of A and B gives
            // "A~B", and an empty list leaves "".
            if (ItemSector == TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                m_strSectorName = TERMINAL_PF_COMBOBOX_SELECT_ALL;
            }
            else
            {
                if (m_ArrayListSectorName.Count > 0)
                {
                    foreach (var item in m_ArrayListSectorName)
                    {
                        string strItem = (string)item;
                        m_strSectorName = m_strSectorName + strItem + "~";
                    }
                    m_strSectorName = m_strSectorName.TrimEnd(new char[] { '~' });
                }
                
            }
            // The joined string is stored back in m_strItemSector, which ItemSector exposes, so it
            // replaces the handler's form of the string.
            m_strItemSector = m_strSectorName;


            if (ItemSlabs == TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                m_strSlabs = TERMINAL_PF_COMBOBOX_SELECT_ALL;
            }
            else
            {
                if (m_ArrayListSlabs.Count > 0)
                {
                    foreach (var item in m_ArrayListSlabs)
                    {
                        string strItem = (string)item;
                        m_strSlabs = m_strSlabs + strItem + "~";
                    }
                    m_strSlabs = m_strSlabs.TrimEnd(new char[] { '~' });
                }
                
            }
            m_strItemSlabs = m_strSlabs;


            if (ItemBankNames == TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                m_strBankName = TERMINAL_PF_COMBOBOX_SELECT_ALL;
            }
            else
            {
                if (m_ArrayListBankNames.Count > 0)
                {
                    foreach (var item in m_ArrayListBankNames)
                    {
                        string strItem = (string)item;
                        m_strBankName = m_strBankName + strItem + "~";
                    }
                    m_strBankName = m_strBankName.TrimEnd(new char[] { '~' });
                }
                
            }
            
            // The item string keeps apostrophes. Only the string sent in the request has them
            // replaced by "^", as FillFilterCriteria also does for workspace bank names.
            m_strItemBankNames = m_strBankName;
            if (m_strBankName.Contains("'"))
            {
                m_strBankName = m_strBankName.Replace("'", "^");
            }


            // The ROI text maps to the value used in the filter: ALL stays "ALL", Upto 4 % becomes
            // " <= 4", and any other text, "-Select Option-" included, becomes " > 4" before the
            // check below.
            if (m_TPROIComboBox.Text.Trim() == m_strALL_ROI)
            {
                m_strROI =m_strALL_ROI;
            }
            else
            {
                if(m_TPROIComboBox.Text.Trim() ==m_strUpto4)
               {
                   m_strROI = m_strValueForUpto4;
               }
                else
                {
                    m_strROI =m_strValueForAbove;
                }
                
            }
          
            
            // The message appears only when the ROI text is the placeholder; the selections are
            // not checked in that case.
            if (m_TPROIComboBox.Text == "-Select Option-")
            {
                CTopMostMessageBox.Show("Please Select ROI Value.", "Savings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The request goes out only when all three selections are non-empty. Otherwise the
                // first empty one is reported, checked in the order slab, sector, bank.
                if (m_strSlabs != "" && m_strSectorName != "" && m_strBankName != "")
                {
                    FormAndProcessRequest();
                }
                else
                {
                    if (m_strSlabs == "")
                    {
                        CTopMostMessageBox.Show("Please Select Slab.", "Savings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (m_strSectorName == "")
                    {
                        CTopMostMessageBox.Show("Please Select Sector Name.", "Savings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    else if (m_strBankName == "")
                    {
                        CTopMostMessageBox.Show("Please Select Bank Name.", "Savings", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

            }


        }

        /// <summary>
        /// This event is using for getting the Select option is remove from the combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPSlabComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Puts the selection back on the first item. When the index was not 0 this raises
            // SelectedIndexChanged once more, which sets 0 again with no further change.
            m_TPSlabComboBox.SelectedIndex = 0;
        }

        private void m_TPROIComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same reset to the first item, applied to the ROI combo.
            m_TPROIComboBox.SelectedIndex = 0;
        }


        #endregion

       
        #region Processing Functions
        public void FormAndProcessRequest()
        {

            // The rates request always uses the BSECAPITAL segment, the SECURITY instrument type
            // and the GetBankDepositRates message code; user id and key are null.
            int nSegmentId = (int)WebServiceConstant.SegmentId.BSECAPITAL;
            int nInstrumentType = (int)WebServiceConstant.InstrumentType.SECURITY;
            // prepare and buffer the request string.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.GetBankDepositRates);
            m_stRequestStructure.l_nSegmentId = nSegmentId;
            m_stRequestStructure.l_nInstrumentType = nInstrumentType;

            string strFilter = "";
            // If FillFilterCriteria fails it leaves strFilter empty, and an empty filter byte
            // array is sent.
            FillFilterCriteria(ref strFilter);

            m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);

            // The base async process is started first; RaiseBaseEvent then receives the request
            // and m_objDataSet by reference.
            ProcessWebRequest(this, m_stRequestStructure);

            RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

            DataSet objDS = new DataSet();
            objDS = m_objDataSet.Copy();

            // Both grids lose their direct DataSource here. The rows shown are set later through
            // TPDataSource in CallBackOnMainThread.
            m_dgvGridView.m_dgvGridView.DataSource = null;
            m_dgvGridViewForExcel.m_dgvGridView.DataSource = null;
        }

        private void ItemCheckForWorkspace()
        {
           // The fixed-size arrays are replaced by the Split results below, so their size sets no
           // limit.
           string[] strItemForSlabs = new string[1000];
			string[] strItemForSector = new string[1000];
			string[] strItemForBankName = new string[1000];

             string strItemList = m_strWorkspaceItemSlabs;
             string strItemlistForSector = m_strWorkspaceItemSector;
             string strItemlistForBankName = m_strWorkspaceItemBankNames;




             // Saved strings are tilde lists such as "A~B~". Trimming the trailing "~" and
             // splitting gives the parts A and B.
             strItemList = strItemList.TrimEnd(new char[] { '~' });
             strItemlistForSector = strItemlistForSector.TrimEnd(new char[] { '~' });
             strItemlistForBankName = strItemlistForBankName.TrimEnd(new char[] { '~' });
             strItemForSlabs = strItemList.Split(new char[] { '~' });

             strItemForSector = strItemlistForSector.Split(new char[] { '~' });
             strItemForBankName = strItemlistForBankName.Split(new char[] { '~' });

             // All checks are cleared first, so only the saved items end up checked.
             m_TPSlabCheckComboBox.ClearSelection();
             m_TPSectorCheckComboBox.ClearSelection();
             m_TPBankNameCheckComboBox.ClearSelection();

             // A saved value of exactly "ALL" selects every item. A handler-built string such as
             // "ALL~A~" is not equal to it, so each part, ALL included, is looked up and checked
             // one by one. An empty saved string splits into one empty part, which checks nothing
             // unless some entry is empty text.
             if (m_strWorkspaceItemSlabs == m_strALL_ROI)
                {
                    m_TPSlabCheckComboBox.selectAllItems();
                }
                else
                {
                    foreach (string strItemTemp in strItemForSlabs)
				    {
					       int nCheckComboBoxIndex;
					       // IndexOf returns -1 for a saved item no longer in the list, and
					       // such an item is skipped.
					       nCheckComboBoxIndex = m_TPSlabCheckComboBox.Items.IndexOf(strItemTemp);
					       if (nCheckComboBoxIndex >= 0)
					           m_TPSlabCheckComboBox.SetItemChecked(nCheckComboBoxIndex, true);
				    }
                }

             if (m_strWorkspaceItemSector == m_strALL_ROI)
                {
                     m_TPSectorCheckComboBox.selectAllItems();
                }
                else
                {
                     foreach (string strItemTemp in strItemForSector)
				     {
					       int nCheckComboBoxIndex;
					       // The same rule applies: a saved sector is matched by the same text
					       // in the combo.
					       nCheckComboBoxIndex =  m_TPSectorCheckComboBox.Items.IndexOf(strItemTemp);
					       if (nCheckComboBoxIndex >= 0)
					           m_TPSectorCheckComboBox.SetItemChecked(nCheckComboBoxIndex, true);
				     }
                }

             if (m_strWorkspaceItemBankNames == m_strALL_ROI)
                {
                      m_TPBankNameCheckComboBox.selectAllItems();
                }
                else
                {
                     foreach (string strItemTemp in strItemForBankName)
				     {
					     int nCheckComboBoxIndex;
					     // A saved bank name is looked up as is, apostrophes included, since "^"
					     // is used only in request strings.
					     nCheckComboBoxIndex =  m_TPBankNameCheckComboBox.Items.IndexOf(strItemTemp);
					     if (nCheckComboBoxIndex >= 0)
					          m_TPBankNameCheckComboBox.SetItemChecked(nCheckComboBoxIndex, true);
				     }
                }
        }

        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Only starts the base async process. Any exception from it is swallowed, so
                // FormAndProcessRequest goes on to RaiseBaseEvent regardless.
                StartAsyncProcess();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// This method is used to create the filter criteria using all the controls in the dialog box.
        /// </summary>
        /// <param name="f_strFilter">f_strFilter will get the formatted filter string</param>
        /// <returns></returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                // The "-1" and empty defaults are always overwritten by one of the two branches
                // below.
                string strFilter = "";
                string strBankNames = "-1";
                string strSector = "-1";
                string strSlabs = "";

                // During a restore the saved strings are sent, with apostrophes in bank names
                // replaced by "^". Otherwise the strings from the last Apply are sent, and before
                // any Apply all three are empty.
                if (m_bIsComingFromWorkSpace == true)
                {
                    strSector = m_strWorkspaceItemSector;
                    strBankNames = m_strWorkspaceItemBankNames;
                    strSlabs = m_strWorkspaceItemSlabs;

                    if (m_strWorkspaceItemBankNames.Contains("'"))
                    {
                        strBankNames = m_strWorkspaceItemBankNames.Replace("'", "^");
                    }                  

                }
                else
                {
                    strSector = m_strSectorName;
                    strBankNames = m_strBankName;
                    strSlabs = m_strSlabs;
                }
                // Each field is an enum code, "=", and its value, closed by "|", for example
                // "|<SECTORNAMES>=ALL|<BANKNAMES>=A~B|<SLABS>=ALL|".
                strFilter = '|'.ToString() + (int)WebServiceConstant.QueryCriteria.SECTORNAMES + "=" + strSector +
                     '|'.ToString() + (int)WebServiceConstant.QueryCriteria.BANKNAMES + "=" + strBankNames +
                     '|'.ToString() + (int)WebServiceConstant.QueryCriteria.SLABS + "=" + strSlabs + '|'.ToString();


                f_strFilter = strFilter;
            }

            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "FillFilterCriteria()", objException.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// This method is used to set the visual properties of the dialog box.
        /// </summary>
        /// <param name="f_objVisualSettings">f_objVisualSettings will pass the structure for the visual settings.</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // The even-row color also becomes the grid background, so the space below the last row
            // matches the rows.
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // The hidden export grid gets the same colors, borders and font as the visible one.
            m_dgvGridViewForExcel.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridViewForExcel.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridViewForExcel.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridViewForExcel.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridViewForExcel.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridViewForExcel.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridViewForExcel.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font ObjFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            // The painting fields follow the settings, so they match the font just given to the
            // grids.
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            m_dgvGridView.m_dgvGridView.Font = ObjFont;
            m_dgvGridViewForExcel.m_dgvGridView.Font = ObjFont;
           
            // Empty label colors fall back to the CUIConstants defaults. A missing label font name
            // or a zero size falls back to the designer's bold 12-point Tahoma.
            if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            if (null == f_objVisualSettings.m_strLblFontName || 0f == f_objVisualSettings.m_nLblFontSize)
            {
                Font objFont = new Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
                m_TxtBoxLabel.Font = objFont;
            }
            else
            {
                Font objFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objFont;
            }

            // Header colors change only when set; empty colors leave the current headers as they
            // are.
            if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewForExcel.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dgvGridViewForExcel.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // The label panel takes the label's height, which follows its new font.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        #endregion Processing Functions

        #region Options PopUp & Visual Settings


        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Export Excel is enabled only when the Market_Statistics export privilege is granted,
            // the grid has rows, the operation code is not Watch, and CUIFunctions.ExportToExcel
            // is set. Any one of these failing disables it.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.Privileges.Market_Statistics, (Int32)CUIConstants.Apply_Privileges.Export))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (Convert.ToInt32(m_dgvGridView.m_dgvGridView.RowCount) == 0 || m_nOperationCode == Convert.ToInt32(CUIConstants.OperationCodes.Watch))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (CUIFunctions.ExportToExcel)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }

            // The size is saved each time the menu opens, so the Title toggle can put it back.
            m_objWindowTitleSize = this.Size;
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Print and print preview pass this.Tag, which is "Savings" after setup, as both the
            // title and the paper size argument, and print the visible grid only.
            this.Refresh();
            string strPaperSize = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), strPaperSize);
            PrintPreview();
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string strPaperSize = this.Tag.ToString();
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), strPaperSize);
            Print();
        }

        /// <summary>
        /// Opens the user interface to set the columns in the dialog box and allows the user to customize it.
        /// </summary>
        /// <param name="sender">sender needed to invoke the call.</param>
        /// <param name="e">Select field event.</param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Both grids write their profile into the same object, the export grid last. That
            // object becomes m_objColumnInfo, and the dialog opens with it and the default
            // profile.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();

            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
            FillColumnProfile(m_dgvGridViewForExcel.m_dgvGridView, ref objColumnInfo);

            m_objColumnInfo = (CUIColumnInfo)objColumnInfo;

            CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref objDefaultColumnInfo, base.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
            // Applying in the modal dialog raises m_eventApplySelectFields, which rebuilds both
            // grids. The dialog is disposed once ShowDialog returns.
            m_objFrmUISelectFields.m_eventApplySelectFields += m_objFrmUISelectFields_m_eventApplySelectFields;
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilding the columns replaces the old ones, so the helper columns Key,
                // SymbolForChart and SeriesForChart are hidden again when the new profile includes
                // them, whether or not data is loaded.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
                else
                {
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("SeriesForChart"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCallAuction", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 1);
            }
        }

        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();


            // Saves only the visible grid's profile; this menu item starts hidden in the designer.
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = (CUIColumnInfo)objColumnInfo;

            base.WriteXmlUISettings(base.Name, m_objColumnInfo);

            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // The dialog is seeded from the current grid and label through FillSettingStructure,
            // and its callback below applies the user's choice.
            if (null != m_dgvGridView)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                // If a read throws, the structure is still returned with the fields read so far;
                // the rest keep their defaults.
                objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_strFontName = m_dgvGridView.m_dgvGridView.Font.Name;
                // The size is read from DefaultCellStyle while the name and style come from Font.
                // Zooming changes both, so they stay in step.
                objVisualSettingStructure.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettingStructure.m_nFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
                objVisualSettingStructure.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
                objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "FillSettingStructure()", ex.Message, 3);
            }
            return objVisualSettingStructure;
        }

        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies the choice to the visible grid and label only; the export grid keeps its
                // last styles.
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // Font, DefaultCellStyle.Font and header font all get the new size, so the size
                // the zoom buttons read from DefaultCellStyle matches what is shown.
                Font ObjFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.Font = ObjFont;
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                // The chosen structure becomes the workspace settings that LostFocus and zoom use.
                // The dialog is then closed, and when f_bSave is set the settings are written out.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    //save the visual setting
                    base.WriteXMLVisualSettings(base.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Export the dialog box to excel.
        /// </summary>
        /// <param name="sender">sender to call this method.</param>
        /// <param name="e">event required to invoke the call.</param>
        private void m_MenuItemExportToExcel_Click(object sender, EventArgs e)
        {
            // Exports the hidden grid, which holds every filtered row, with "Bank Deposit Rates >>
            // Savings >>" as both title strings.
            string strSegment = "Bank Deposit Rates >>";
            string strInstrTypeInfo = " Savings >>" ;
            string strPartition = "";
            base.OpenExcelForCsvvString(m_dgvGridViewForExcel.m_dgvGridView, this, strSegment + strInstrTypeInfo + strPartition, strSegment + strInstrTypeInfo + strPartition, "");
        }

        /// <summary>
        /// Maximizzes the size of the dialog box.
        /// </summary>
        /// <param name="sender">sender required to invoke the call.</param>
        /// <param name="e">evnt required to invoke the call.</param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared first, so every click takes the first branch: the minimized flag
            // is cleared and the base Maximise resizes the form.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize) { m_bMinimize = false; }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {

            // Right after a workspace load, the default size and location are restored and the
            // flag is cleared. Otherwise a minimized, non-maximized window is maximized, and a
            // maximized one returns to its saved size and location.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize) { m_bMinimize = false; }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Records the minimized state for the Restore handler and clears the maximized flag.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize) { m_bMinimize = true; }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies to the visible grid only. Every item is unchecked, the base ScrollBars value
            // is stored, then the one matching item is checked.
            m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;

            foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                item.Checked = false;
            }

            ScrollBars = f_objScrollBar;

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

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Panel visibility and the base flag change together; SetAttributes sets the menu
            // check from that flag.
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
        /// Shows or hides the title on checking or unchecking the title menu.
        /// </summary>
        /// <param name="sender">sender is required to invoke the call.</param>
        /// <param name="e">event is required to invoke the call.</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the Tag text and the control box; hiding clears both. The
            // size saved when the menu opened is then reapplied.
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

        /// <summary>
        /// Shows or hide the dialog box as floating.
        /// </summary>
        /// <param name="sender">sender required to invoke the call.</param>
        /// <param name="e">event required to invoke this call.</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {

                // The docked location is stored before the form leaves its MDI parent, so
                // unfloating can return to it. Unfloating also sets a fixed 500 by 250 size.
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
                this.Size = new Size(500, 250);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Panel visibility and the base flag change together; SetAttributes sets the menu
            // check from that flag.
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

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Ends label editing by restoring the workspace label colors that MouseDown replaced
            // with menu colors.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Each edit is copied into the base label text, which SetAttributes puts back into the
            // box.
            this.m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on the placeholder heading selects it, so typing replaces it.
            // CharacterCasing is Upper, so typed text compares against this upper-case
            // placeholder.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE")
                m_TxtBoxLabel.SelectAll();
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which ends the edit and runs LostFocus. Any
            // other key pressed on the placeholder clears it first.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE")
                m_TxtBoxLabel.Text = "";
        }

        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
    
        }

        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
          
        }

        private void CFrmBankDepositRateSavingsRates_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview lets these keys reach the form first. Escape closes the form; Ctrl
                // with the keypad or main-row plus or minus zooms.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_BtnZoomIn_Click_1(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_BtnZoomOut_Click_1(sender, e);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRateSavingsRates", "CFrmBankDepositRateSavingsRates_KeyDown", ex.Message, 1);
            }
        }

        private void m_BtnZoomOut_Click_1(object sender, EventArgs e)
        {
            // The current size is DefaultCellStyle's font size rounded by Convert.ToInt32, which
            // rounds halves to even. Sizes from 10 up shrink by 2, so 10 gives 8 and nothing goes
            // lower; the designer's 8.25 rounds to 8 and can't be reduced.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont -= 2;
                // The grid's Font and DefaultCellStyle.Font are both changed, so the size read on
                // the next click matches the size shown.
                m_dgvGridView.m_dgvGridView.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.m_dgvGridView.Font;
                // The painting fields and, when present, the workspace settings take the new size,
                // so the workspace settings carry the zoomed size.
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0f;
                m_strFontNamePainting = m_dgvGridView.m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            BringToFront();
        }

        private void m_BtnZoomIn_Click_1(object sender, EventArgs e)
        {
            // Sizes up to 20 grow by 2, so 22 is the largest reachable. For example, 8.25 rounds
            // to 8 and the first click gives 10. Only the visible grid changes.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont += 2;
                m_dgvGridView.m_dgvGridView.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.m_dgvGridView.Font;
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0f;
                m_strFontNamePainting = m_dgvGridView.m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }   
            BringToFront();
        }
        # endregion

        # region Grid Events
        /// <summary>
        /// Sorts the grid on the bank name or description column when its header cell is clicked,
        /// toggling between ascending and descending on repeated clicks.
        /// </summary>
        /// <param name="sender">Sender of the event is this object.</param>
        /// <param name="e">DataGridViewCellEventArgs is the event parameter.</param>

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on header cells, row -1, of the BankName and sDescription columns.
            if ((e.ColumnIndex > -1) && (e.RowIndex == -1))
            {
                if ((m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name == "BankName") || (m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name == "sDescription"))
                {

                    m_bIsBANKorSlabClicked = false;
                    m_objSortDirection = ListSortDirection.Ascending;

                    if ((m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name == "BankName") || (m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name == "sDescription"))
                    {
                        m_bIsBANKorSlabClicked = true;
                    }

                    // Switching columns resets the count, so the first click on a column sorts
                    // ascending and each further click flips the direction: odd counts ascending,
                    // even descending. Three clicks on BankName give ascending, descending,
                    // ascending.
                    if (m_strSortColName != m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name)
                    {
                        m_nClickCount = 0;
                    }

                    m_strSortColName = m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].Name;
                    m_nClickCount += 1;
                    if (m_nClickCount % 2 == 0)
                    {
                        m_objSortDirection = ListSortDirection.Descending;
                    }

                    if (m_bIsBANKorSlabClicked)
                    {
                        // The column is made Programmatic before Sort, since
                        // UpdateColumnProfileInGridView left it NotSortable. Programmatic columns
                        // don't draw a sort glyph themselves, so the glyph is set below to match
                        // the direction.
                        m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].SortMode = DataGridViewColumnSortMode.Programmatic;
                        m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].SortMode = DataGridViewColumnSortMode.Programmatic;
                        m_dgvGridView.m_dgvGridView.Sort(m_dgvGridView.m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                        
                        if (m_objSortDirection == ListSortDirection.Ascending)
                        {
                            m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        }
                        else if (m_objSortDirection == ListSortDirection.Descending)
                        {
                            m_dgvGridView.m_dgvGridView.Columns[m_strSortColName].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        }
                    }
                    else
                    {
                        m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                        m_dgvGridView.m_dgvGridView.Sort(m_dgvGridView.m_dgvGridView.Columns[e.ColumnIndex], m_objSortDirection);
                    }

                    m_bIsSortApply = true;
                }
            }
        }


        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The new column order is captured into m_objColumnInfo right away. A non-null profile
            // is what SetAttributes treats as a workspace restore.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = (CUIColumnInfo)objColumnInfo;
        }

        #endregion Grid Events


        private void m_txtMinValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            int keyValue = (int)e.KeyChar;

            // Accepts ASCII digits 48 to 57, backspace 8, and a period 46 only while the text has
            // none; any other key is swallowed. With MaxLength 10, the box holds at most ten
            // characters.
            if (((keyValue >= 48 && keyValue <= 57)
                || keyValue == 8 || (keyValue == 46 && !m_txtMinValue.Text.Contains("."))))
            {
                e.Handled = false;

            }
            else e.Handled = true;
        }

        private void m_txtMaxValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            int keyValue = (int)e.KeyChar;

            // Same key rule for the maximum box: digits, backspace and a single period.
            if (((keyValue >= 48 && keyValue <= 57)
                || keyValue == 8 || (keyValue == 46 && !m_txtMaxValue.Text.Contains("."))))
            {
                e.Handled = false;

            }
            else e.Handled = true;
        }



    }
}
