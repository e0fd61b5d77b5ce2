/*
 * Shows bank deposit rate tables in a grid, in one of three report layouts picked by the report
 * type id passed to the constructor. On load, a synchronous masters request fills the sector and
 * bank check-lists, the currency or slab picker, the type list and a column-id map. A data request
 * is then built from the current choices as a pipe-delimited tag string and started through the
 * base form's asynchronous process. ProcessFunctionAsync fetches the reply and blanks zero cells
 * under a lock on m_objDataSet. CallBackOnMainThread binds the reply, sets the update time, header
 * and footnotes, and reapplies the user's header sort and min/max row filter. The sector and bank
 * check-lists keep their choices in ItemCheck and m_strBankFtCodeList, which feed request
 * building, the Apply checks and workspace restore alike.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;

namespace DalvaRix
{
    public partial class CFrmBankDepositRates : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// Sentinel text used as the first item of the sector and bank check-lists and as the whole
        /// value of ItemCheck or m_strBankFtCodeList when every item is chosen. FillFilterCriteria
        /// sends it as "-1". The currency, slab and bank tables get a first row carrying it, so
        /// each picker offers an all option. The insert guards compare against it, so those rows
        /// are added only once.
        /// </summary>
        private const string TERMINAL_PF_COMBOBOX_SELECT_ALL = "ALL";

        /// <summary>
        /// Editable heading strip docked above the body. Its text is mirrored into the base
        /// m_strLabel on every change, and its visibility follows the Label menu item.
        /// </summary>
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        /// <summary>
        /// Top panel that holds every filter control, the zoom buttons and the header panel. The
        /// Header menu item hides it. SetAttributes shrinks it from 100 to 80 pixels high for
        /// report types 1 and 2, where the min/max row is hidden.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelFIIHeader;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        /// <summary>
        /// Bold header line. SetAttributes sets it to the report header, and CallBackOnMainThread
        /// rewrites it with the reported-on date taken from the reply.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_objLabelFormDetails;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripNoneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripBothMenuItem;
        private System.Windows.Forms.Panel m_objPanelFooter;
        /// <summary>
        /// Read-only footnote area. CallBackOnMainThread fills it one trimmed line at a time from
        /// the reply's third table.
        /// </summary>
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel1;
        /// <summary>
        /// Result grid. Its columns come only from the active column profile, and the reply or a
        /// filtered view of it is bound as the data source.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHeaderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripTitleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripFloatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private FennoRel.CTickerPlantLabel m_LabelSubHeader;
        private System.Windows.Forms.Button m_BtnApply;
        /// <summary>
        /// Bound to master table 2. It lists currencies for report type 1 through
        /// FillCurrencyCombo, and slabs for report type 3 through FillSlabCombo, where
        /// SetAttributes relabels it "Slab :". Report type 2 hides it and never binds it, so its
        /// SelectedValue stays null there.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPCurrencyComboBox;
        private System.Windows.Forms.Label m_LabelCurrency;
        private System.Windows.Forms.Label m_LabelBankName;
        private System.Windows.Forms.Label m_LabelType;
        /// <summary>
        /// Check-list of banks, rebuilt by the sector value handler each time the sector choice
        /// changes. Each item's Value is a bank code, and the checked codes are collected into
        /// m_strBankFtCodeList.
        /// </summary>
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPBankNameComboBox;
        /// <summary>
        /// Holds the two fixed type entries added by FillTypeCombo. It is shown only for report
        /// type 3, and its text is mapped to a number in FillFilterCriteria.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPTypeComboBox;
        private System.Windows.Forms.Label m_LabelSector;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGrodView;
        /// <summary>
        /// Upper bound for MinMaxRowFilter. Together with m_txtMinValue it is visible only in the
        /// report type 3 layout. isValidate requires both boxes to hold text before any filtering
        /// happens.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxDecimal m_txtMaxValue;
        private FennoRel.CLorvaDexTextBoxDecimal m_txtMinValue;
        private System.Windows.Forms.Label m_lblMaxVal;
        private System.Windows.Forms.Label m_lblMinVal;
        /// <summary>
        /// Sector check-list. It holds plain strings: ALL first, then sector names, matched by text
        /// in ItemCheckForSectorWorkspace.
        /// </summary>
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPSectorComboBox;
        /// <summary>
        /// Request structure shared between request building and ProcessFunctionAsync. The
        /// background fetch reads this field, not an argument, so it must be fully set before the
        /// process starts.
        /// </summary>
        private TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Column chooser dialog. It lives only while its modal ShowDialog runs in the Select
        /// Fields handler.
        /// </summary>
        private TickerPlant_UI.CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Standard dispose pattern. Managed components in the designer container are released only
        /// on a disposing call, then the base form disposes itself.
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
        /// Builds every control, nests the filter row and header panel inside m_PanelFIIHeader and
        /// the grid and footer inside m_PanelBody, and wires every event handler in this class.
        /// KeyPreview is turned on, so CFrmBankDepositRates_KeyDown sees Escape and the zoom
        /// shortcuts before the focused control does. The positions set here are the layout report
        /// type 1 keeps. SetAttributes moves controls for types 2 and 3, so a position change here
        /// must also be checked there.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBankDepositRates));
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_TPCurrencyComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelCurrency = new System.Windows.Forms.Label();
            this.m_LabelBankName = new System.Windows.Forms.Label();
            this.m_LabelType = new System.Windows.Forms.Label();
            this.m_TPBankNameComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPTypeComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelSubHeader = new FennoRel.CTickerPlantLabel();
            this.m_objLabelFormDetails = new FennoRel.CTickerPlantLabel();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrintPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripScrollBarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVisualSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFloatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripExportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGrodView = new System.Windows.Forms.Panel();
            this.m_PanelFIIHeader = new System.Windows.Forms.Panel();
            this.m_TPSectorComboBox = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_txtMaxValue = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_txtMinValue = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_lblMaxVal = new System.Windows.Forms.Label();
            this.m_lblMinVal = new System.Windows.Forms.Label();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGrodView.SuspendLayout();
            this.m_PanelFIIHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(897, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(559, 4);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 28;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TPCurrencyComboBox
            // 
            this.m_TPCurrencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPCurrencyComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPCurrencyComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPCurrencyComboBox.FormattingEnabled = true;
            this.m_TPCurrencyComboBox.Location = new System.Drawing.Point(126, 5);
            this.m_TPCurrencyComboBox.Name = "m_TPCurrencyComboBox";
            this.m_TPCurrencyComboBox.Size = new System.Drawing.Size(58, 21);
            this.m_TPCurrencyComboBox.TabIndex = 20;
            this.m_TPCurrencyComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPCurrencyComboBox_KeyDown);
            // 
            // m_LabelCurrency
            // 
            this.m_LabelCurrency.AutoSize = true;
            this.m_LabelCurrency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCurrency.Location = new System.Drawing.Point(68, 8);
            this.m_LabelCurrency.Name = "m_LabelCurrency";
            this.m_LabelCurrency.Size = new System.Drawing.Size(58, 13);
            this.m_LabelCurrency.TabIndex = 22;
            this.m_LabelCurrency.Text = "Currency :";
            // 
            // m_LabelBankName
            // 
            this.m_LabelBankName.AutoSize = true;
            this.m_LabelBankName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBankName.Location = new System.Drawing.Point(333, 8);
            this.m_LabelBankName.Name = "m_LabelBankName";
            this.m_LabelBankName.Size = new System.Drawing.Size(67, 13);
            this.m_LabelBankName.TabIndex = 25;
            this.m_LabelBankName.Text = "Bank Name :";
            // 
            // m_LabelType
            // 
            this.m_LabelType.AutoSize = true;
            this.m_LabelType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelType.Location = new System.Drawing.Point(576, 8);
            this.m_LabelType.Name = "m_LabelType";
            this.m_LabelType.Size = new System.Drawing.Size(38, 13);
            this.m_LabelType.TabIndex = 26;
            this.m_LabelType.Text = "Type :";
            // 
            // m_TPBankNameComboBox
            // 
            this.m_TPBankNameComboBox.CheckOnClick = true;
            this.m_TPBankNameComboBox.DisplayMember = "Name";
            this.m_TPBankNameComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPBankNameComboBox.DropDownHeight = 1;
            this.m_TPBankNameComboBox.FormattingEnabled = true;
            this.m_TPBankNameComboBox.IntegralHeight = false;
            this.m_TPBankNameComboBox.Location = new System.Drawing.Point(402, 5);
            this.m_TPBankNameComboBox.Name = "m_TPBankNameComboBox";
            this.m_TPBankNameComboBox.ShowSelection = false;
            this.m_TPBankNameComboBox.Size = new System.Drawing.Size(151, 21);
            this.m_TPBankNameComboBox.TabIndex = 23;
            this.m_TPBankNameComboBox.Text = "Select Options";
            this.m_TPBankNameComboBox.ValueSeparator = ", ";
            this.m_TPBankNameComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPBankNameComboBox_ItemCheck);
            // 
            // m_TPTypeComboBox
            // 
            this.m_TPTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPTypeComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTypeComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPTypeComboBox.FormattingEnabled = true;
            this.m_TPTypeComboBox.Location = new System.Drawing.Point(620, 5);
            this.m_TPTypeComboBox.Name = "m_TPTypeComboBox";
            this.m_TPTypeComboBox.Size = new System.Drawing.Size(151, 21);
            this.m_TPTypeComboBox.TabIndex = 27;
            this.m_TPTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPTypeComboBox_SelectedIndexChanged);
            this.m_TPTypeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTypeComboBox_KeyDown);
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSector.Location = new System.Drawing.Point(186, 8);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(45, 13);
            this.m_LabelSector.TabIndex = 24;
            this.m_LabelSector.Text = "Sector :";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelHeader.Controls.Add(this.m_LabelSubHeader);
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 62);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(897, 38);
            this.m_PanelHeader.TabIndex = 11;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelSubHeader
            // 
            this.m_LabelSubHeader.AutoSize = true;
            this.m_LabelSubHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelSubHeader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSubHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSubHeader.Location = new System.Drawing.Point(4, 22);
            this.m_LabelSubHeader.Name = "m_LabelSubHeader";
            this.m_LabelSubHeader.Size = new System.Drawing.Size(0, 13);
            this.m_LabelSubHeader.TabIndex = 28;
            // 
            // m_objLabelFormDetails
            // 
            this.m_objLabelFormDetails.AutoSize = true;
            this.m_objLabelFormDetails.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_objLabelFormDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_objLabelFormDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objLabelFormDetails.Location = new System.Drawing.Point(4, 3);
            this.m_objLabelFormDetails.Name = "m_objLabelFormDetails";
            this.m_objLabelFormDetails.Size = new System.Drawing.Size(0, 13);
            this.m_objLabelFormDetails.TabIndex = 21;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 3);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 17;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 3);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 16;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPrintMenuItem,
            this.m_ToolStripPrintPreviewMenuItem,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 180);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripPrintMenuItem
            // 
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            this.m_ToolStripPrintMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripPrintPreviewMenuItem
            // 
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            this.m_ToolStripPrintPreviewMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripScrollBarsMenuItem
            // 
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripScrollBarsMenuItem.Text = "Scroll Bars";
            // 
            // m_ToolStripNoneMenuItem
            // 
            this.m_ToolStripNoneMenuItem.Name = "m_ToolStripNoneMenuItem";
            this.m_ToolStripNoneMenuItem.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripNoneMenuItem.Text = "None";
            this.m_ToolStripNoneMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripHorizontalMenuItem
            // 
            this.m_ToolStripHorizontalMenuItem.Name = "m_ToolStripHorizontalMenuItem";
            this.m_ToolStripHorizontalMenuItem.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripHorizontalMenuItem.Text = "Horizontal";
            this.m_ToolStripHorizontalMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripVerticalMenuItem
            // 
            this.m_ToolStripVerticalMenuItem.Name = "m_ToolStripVerticalMenuItem";
            this.m_ToolStripVerticalMenuItem.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripVerticalMenuItem.Text = "Vertical";
            this.m_ToolStripVerticalMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripBothMenuItem
            // 
            this.m_ToolStripBothMenuItem.Name = "m_ToolStripBothMenuItem";
            this.m_ToolStripBothMenuItem.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripBothMenuItem.Text = "Both";
            this.m_ToolStripBothMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripVisualSettingsMenuItem
            // 
            this.m_ToolStripVisualSettingsMenuItem.Name = "m_ToolStripVisualSettingsMenuItem";
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripVisualSettingsMenuItem.Text = "Visual Settings";
            this.m_ToolStripVisualSettingsMenuItem.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripHeaderMenuItem,
            this.m_ToolStripTitleMenuItem,
            this.m_ToolStripFloatMenuItem,
            this.m_ToolStripLabelMenuItem});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripHeaderMenuItem
            // 
            this.m_ToolStripHeaderMenuItem.Checked = true;
            this.m_ToolStripHeaderMenuItem.CheckOnClick = true;
            this.m_ToolStripHeaderMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripHeaderMenuItem.Name = "m_ToolStripHeaderMenuItem";
            this.m_ToolStripHeaderMenuItem.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripHeaderMenuItem.Text = "Header";
            this.m_ToolStripHeaderMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripTitleMenuItem
            // 
            this.m_ToolStripTitleMenuItem.Checked = true;
            this.m_ToolStripTitleMenuItem.CheckOnClick = true;
            this.m_ToolStripTitleMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripTitleMenuItem.Name = "m_ToolStripTitleMenuItem";
            this.m_ToolStripTitleMenuItem.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripTitleMenuItem.Text = "Title";
            this.m_ToolStripTitleMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripFloatMenuItem
            // 
            this.m_ToolStripFloatMenuItem.CheckOnClick = true;
            this.m_ToolStripFloatMenuItem.Name = "m_ToolStripFloatMenuItem";
            this.m_ToolStripFloatMenuItem.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripFloatMenuItem.Text = "Float";
            this.m_ToolStripFloatMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripLabelMenuItem
            // 
            this.m_ToolStripLabelMenuItem.CheckOnClick = true;
            this.m_ToolStripLabelMenuItem.Name = "m_ToolStripLabelMenuItem";
            this.m_ToolStripLabelMenuItem.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripLabelMenuItem.Text = "Label";
            this.m_ToolStripLabelMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripExportToExcelMenuItem
            // 
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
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
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cTickerPlantLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 213);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(897, 26);
            this.m_objPanelFooter.TabIndex = 11;
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(3, 7);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(0, 13);
            this.cTickerPlantLabel1.TabIndex = 13;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(897, 26);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(897, 113);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGrodView);
            this.m_PanelBody.Controls.Add(this.m_objPanelFooter);
            this.m_PanelBody.Controls.Add(this.m_PanelFIIHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(897, 239);
            this.m_PanelBody.TabIndex = 3;
            // 
            // m_PanelGrodView
            // 
            this.m_PanelGrodView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGrodView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGrodView.Location = new System.Drawing.Point(0, 100);
            this.m_PanelGrodView.Name = "m_PanelGrodView";
            this.m_PanelGrodView.Size = new System.Drawing.Size(897, 113);
            this.m_PanelGrodView.TabIndex = 1;
            // 
            // m_PanelFIIHeader
            // 
            this.m_PanelFIIHeader.Controls.Add(this.m_TPSectorComboBox);
            this.m_PanelFIIHeader.Controls.Add(this.m_txtMaxValue);
            this.m_PanelFIIHeader.Controls.Add(this.m_txtMinValue);
            this.m_PanelFIIHeader.Controls.Add(this.m_lblMaxVal);
            this.m_PanelFIIHeader.Controls.Add(this.m_lblMinVal);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelFIIHeader.Controls.Add(this.m_TPCurrencyComboBox);
            this.m_PanelFIIHeader.Controls.Add(this.m_TPBankNameComboBox);
            this.m_PanelFIIHeader.Controls.Add(this.m_LabelCurrency);
            this.m_PanelFIIHeader.Controls.Add(this.m_LabelBankName);
            this.m_PanelFIIHeader.Controls.Add(this.m_LabelType);
            this.m_PanelFIIHeader.Controls.Add(this.m_TPTypeComboBox);
            this.m_PanelFIIHeader.Controls.Add(this.m_LabelSector);
            this.m_PanelFIIHeader.Controls.Add(this.m_PanelHeader);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelFIIHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelFIIHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelFIIHeader.Name = "m_PanelFIIHeader";
            this.m_PanelFIIHeader.Size = new System.Drawing.Size(897, 100);
            this.m_PanelFIIHeader.TabIndex = 10;
            // 
            // m_TPSectorComboBox
            // 
            this.m_TPSectorComboBox.CheckOnClick = true;
            this.m_TPSectorComboBox.DisplayMember = "Name";
            this.m_TPSectorComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_TPSectorComboBox.DropDownHeight = 1;
            this.m_TPSectorComboBox.FormattingEnabled = true;
            this.m_TPSectorComboBox.IntegralHeight = false;
            this.m_TPSectorComboBox.Location = new System.Drawing.Point(222, 5);
            this.m_TPSectorComboBox.Name = "m_TPSectorComboBox";
            this.m_TPSectorComboBox.ShowSelection = false;
            this.m_TPSectorComboBox.Size = new System.Drawing.Size(105, 21);
            this.m_TPSectorComboBox.TabIndex = 33;
            this.m_TPSectorComboBox.Text = "Select Options";
            this.m_TPSectorComboBox.ValueSeparator = ", ";
            this.m_TPSectorComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPSectorComboBox_ItemCheck);
            this.m_TPSectorComboBox.SelectedValueChanged += new System.EventHandler(this.m_TPSectorComboBox_SelectedValueChanged);
            this.m_TPSectorComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPSectorComboBox_KeyDown);
            // 
            // m_txtMaxValue
            // 
            this.m_txtMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMaxValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMaxValue.Location = new System.Drawing.Point(237, 36);
            this.m_txtMaxValue.MaxLength = 10;
            this.m_txtMaxValue.Name = "m_txtMaxValue";
            this.m_txtMaxValue.Size = new System.Drawing.Size(46, 21);
            this.m_txtMaxValue.TabIndex = 32;
            this.m_txtMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtMaxValue.TextChanged += new System.EventHandler(this.m_txtMaxValue_TextChanged);
            // 
            // m_txtMinValue
            // 
            this.m_txtMinValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMinValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMinValue.Location = new System.Drawing.Point(89, 36);
            this.m_txtMinValue.MaxLength = 10;
            this.m_txtMinValue.Name = "m_txtMinValue";
            this.m_txtMinValue.Size = new System.Drawing.Size(45, 21);
            this.m_txtMinValue.TabIndex = 31;
            this.m_txtMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_txtMinValue.TextChanged += new System.EventHandler(this.m_txtMinValue_TextChanged);
            // 
            // m_lblMaxVal
            // 
            this.m_lblMaxVal.AutoSize = true;
            this.m_lblMaxVal.Location = new System.Drawing.Point(157, 39);
            this.m_lblMaxVal.Name = "m_lblMaxVal";
            this.m_lblMaxVal.Size = new System.Drawing.Size(74, 13);
            this.m_lblMaxVal.TabIndex = 30;
            this.m_lblMaxVal.Text = "Max Value (%)";
            // 
            // m_lblMinVal
            // 
            this.m_lblMinVal.AutoSize = true;
            this.m_lblMinVal.Location = new System.Drawing.Point(12, 39);
            this.m_lblMinVal.Name = "m_lblMinVal";
            this.m_lblMinVal.Size = new System.Drawing.Size(71, 13);
            this.m_lblMinVal.TabIndex = 29;
            this.m_lblMinVal.Text = "Min Value (%)";
            // 
            // CFrmBankDepositRates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 266);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmBankDepositRates";
            this.Text = "Bank Deposit Rates";
            this.Load += new System.EventHandler(this.CFrmBankDepositRates_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBankDepositRates_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGrodView.ResumeLayout(false);
            this.m_PanelFIIHeader.ResumeLayout(false);
            this.m_PanelFIIHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Designer container that owns the context menu strip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True when the last header click was on sDate. The sort then runs on the hidden nDateTime
        /// column while the arrow is drawn on sDate, and reply or profile re-sorts repeat that
        /// pairing.
        /// </summary>
        private bool m_bIsDateTimeClicked = false;
        /// <summary>
        /// Set by any header click and cleared by Apply. While it is true, a fresh reply or a new
        /// column profile reapplies the remembered column and direction.
        /// </summary>
        private bool m_bIsSortApply = false;
        /// <summary>
        /// Counts clicks on the same header. Odd counts sort ascending and even counts descending,
        /// and the count restarts at zero when a different header is clicked.
        /// </summary>
        private double m_nClickCount = 0;
        /// <summary>
        /// Name of the last clicked header column. An empty value means no column sort, and the
        /// profile handler then falls back to the unfiltered copy.
        /// </summary>
        private string m_strSortColName = "";
        private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Last font size chosen by zoom or visual settings. The zoom handlers read the cell style
        /// font rather than this field.
        /// </summary>
        private float m_nFontSizePainting = 0;
        public string m_strFormName = "CFrmBankDepositRates";
        /// <summary>
        /// Data reply. ProcessFunctionAsync writes it and CallBackOnMainThread reads it, both while
        /// holding a lock on it. Table 0 holds the rows, table 1 the MaxDateTime stamp, and table 2
        /// the footnotes.
        /// </summary>
        public System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        /// <summary>
        /// Masters reply, filled synchronously. Table 0 holds sectors, table 1 holds banks with
        /// nSecCode and nFTCode, and table 2 holds currencies or slabs. The deposit column-id map
        /// is in table 3 for report types 1 and 3, and in table 2 for type 2.
        /// </summary>
        public System.Data.DataSet m_objMastersDataSet = new System.Data.DataSet();
        /// <summary>
        /// Copy of the last reply taken before any min/max filter. The column-profile handler
        /// rebinds it when sorting is on but no sort column is set.
        /// </summary>
        private System.Data.DataSet m_objTempDataSet = new System.Data.DataSet();   //For Temperoray purpose
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Rounded grid font size, working value for the zoom handlers.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Update time suffix, such as "     LUT : ...". ProcessWebRequest clears it, and
        /// CallBackOnMainThread sets it when the reply has a MaxDateTime. Print, preview and export
        /// titles append it.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Report layout selector. Every switch in this class handles only 1, 2 and 3. Any other
        /// value keeps the designer layout, builds an empty profile and sends no data request.
        /// </summary>
        public Int16 m_nReportTypeId = 0;
        public string l_strInfoForCutPaste = "";
        private string m_strReportHeader = "";
        private string m_strReportTitle = "";
        /// <summary>
        /// Deposit column id, as text, mapped to a grid column name. FillColumnIdHashTable fills
        /// it, and SetZeroToBlank uses it to place suffixes taken from each row's Key.
        /// </summary>
        Hashtable m_objHashTable = new Hashtable();
        /// <summary>
        /// Type combo text. It is kept current by the combo handlers and restored into the combo by
        /// FillTypeCombo on a workspace load.
        /// </summary>
        string m_strType = "";
        /// <summary>
        /// Comma-separated codes of the checked banks, "ALL" when every bank is checked, or empty
        /// when none is. FillFilterCriteria sends it with the commas turned into tildes, and
        /// SendRequestOnApply refuses to send while it is empty.
        /// </summary>
        string m_strBankFtCodeList = "";
        string m_strMaxValue = "";
        /// <summary>
        /// Checked sector items other than the all item, rebuilt each time a non-all sector is
        /// toggled.
        /// </summary>
        ArrayList m_ArrayListCheck = new ArrayList();
        /// <summary>
        /// Sector selection as quoted names joined by tildes, such as 'Public'~'Private'. It is
        /// "ALL" when the all item is checked and "-1" right after the all item is unchecked.
        /// </summary>
        string m_strItemCheck = "";

        /// <summary>
        /// Public access to the sector selection string. At load, ItemCheckForSectorWorkspace
        /// re-checks the sector list from whatever value it holds, and FillFilterCriteria sends it
        /// as the sector filter.
        /// </summary>
        public string ItemCheck
        {
            get
            {
                return m_strItemCheck;
            }
            set
            {
                m_strItemCheck = value;
            }
        }

        /// <summary>
        /// Working buffer for ItemCheck while the checked sectors are joined. A non-empty value
        /// after a sector check makes that handler rebuild the bank list.
        /// </summary>
        public string m_strActualKeyInfo = "";
        public ArrayList m_ArrayListSectorName = new ArrayList();
        string m_strSectorName_Form_Load = "";
        string m_strSectorName = "";
        public ArrayList m_ArrayListSectorName_ForRequest = new ArrayList();

        bool m_bIsbtnApply = false;

        /// <summary>
        /// Sector selection the bank list was last rebuilt for. Saved bank codes are re-checked
        /// only while the current sector selection still equals it; otherwise just ALL is checked.
        /// </summary>
        String m_strItemPrevSelected = "";
        /// <summary>
        /// Min box text mirror, set by its TextChanged handler and exposed through MinValue.
        /// </summary>
        String m_strMinValue = "";

        /// <summary>
        /// Mirror of the max box, kept current by its TextChanged handler. During a workspace load,
        /// SetAttributes writes a non-empty value back into the box before any data arrives.
        /// </summary>
        public string MaxValue
        {
            get
            {
                return m_strMaxValue;
            }
            set
            {
                m_strMaxValue = value;
            }
        }

        /// <summary>
        /// Mirror of the min box. SetAttributes restores a non-empty value into the box during a
        /// workspace load, so the first reply can be filtered at once.
        /// </summary>
        public string MinValue
        {
            get
            {
                return m_strMinValue;
            }
            set
            {
                m_strMinValue = value;
            }
        }

        /// <summary>
        /// Public access to m_strBankFtCodeList. When a workspace load leaves it empty,
        /// SetAttributes fills it in. ItemCheckForWorkspace later uses it to re-check banks.
        /// </summary>
        public string BankFtCodeList
        {
            get
            {
                return m_strBankFtCodeList;
            }
            set
            {
                m_strBankFtCodeList = value;
            }
        }

        /// <summary>
        /// Public access to the type text. FillTypeCombo selects it by text on a workspace load
        /// when it is non-empty.
        /// </summary>
        public string BankType
        {
            get
            {
                return m_strType;
            }
            set
            {
                m_strType = value;
            }
        }

        /// <summary>
        /// The report type is stored first because SetAttributes, the default profile and every
        /// request switch on it. InitializeComponent must run before the size and grid calls touch
        /// controls. The grid's designer Y position and the starting window size are then recorded
        /// in base fields. An exception is only logged, which leaves a partly built form.
        /// </summary>
        public CFrmBankDepositRates(Int16 f_nReportTypeId)
        {
            try
            {
                m_nReportTypeId = f_nReportTypeId;
                InitializeComponent();
                this.Size = new Size(m_nWidth, m_nHeight);

                SetGridProperties(m_dgvGridView, true);

                // Grid Y position as laid out by the designer, stored before any later layout
                // change can move it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;         //Added for BugFix_MVT-KIT0011-0045
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "CFrmBankDepositRates()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// On a fresh open this runs SetAttributes, which lays out the report and loads data. On a
        /// workspace restore it only re-checks sectors from ItemCheck and, for a maximized window,
        /// makes the default size and location the ones Restore returns to. CheckWorkSpaceLoad is
        /// then cleared, so every later handler takes its fresh-open branch.
        /// </summary>
        private void CFrmBankDepositRates_Load(object sender, EventArgs e)
        {
            try
            {
                // Starting size that the Title toggle reapplies after showing or hiding the
                // caption.
                m_objWindowTitleSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    ItemCheckForSectorWorkspace();

                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Inside the try, so an exception in either branch above leaves the workspace flag
                // set for later handlers.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "CFrmBankDepositRates_Load()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Prepares the whole form for the current report type. It restores workspace values first,
        /// then sets the layout and titles, the column profile and the masters request, which also
        /// sends the first data request. After that come the menu check states, visual settings,
        /// scroll bars and heading label. The order matters: the profile must exist before data is
        /// bound, and restored min/max values must be in the boxes before the first data request is
        /// sent. Any exception is logged and skips the remaining steps.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // These use the title fields as they were before the switch below sets them. On a
                // first call they are empty, so they are assigned again after the switch.
                Tag = m_strReportTitle;
                Text = m_strReportTitle;
                m_objLabelFormDetails.Text = m_strReportHeader;
                // Workspace values go in before the layout switch, so a saved report type decides
                // which layout and profile are built.
                if (CheckWorkSpaceLoad)
                {
                    // A non-empty saved report type string overrides the constructor's value.
                    // Convert.ToInt16 throws on non-numeric text, and the catch then skips all
                    // remaining setup.
                    if (ReportType != "")
                        m_nReportTypeId = Convert.ToInt16(ReportType);

                    if (MinValue != "")
                        m_txtMinValue.Text = MinValue;
                    if (MaxValue != "")
                        m_txtMaxValue.Text = MaxValue;
                }

                // Type 1 hides the type and min/max controls. Type 2 also hides the currency
                // picker and moves sector, bank and Apply to the left. Type 3 relabels the
                // currency picker as a slab picker, widens it and moves the other pickers and
                // Apply to the right.
                switch (m_nReportTypeId)
                {
                    case 1:
                        m_strReportTitle = "FCNR - Bank Deposit Rates";
                        m_strReportHeader = "Foreign Currency Non-Resident Deposit Rates of Banks";
                        m_LabelSubHeader.Text = "Annual rates in percent(%).Yr = year";
                        m_LabelType.Visible = false;
                        m_TPTypeComboBox.Visible = false;

                        m_txtMaxValue.Visible  = false;
                        m_txtMinValue.Visible = false;
                        m_lblMinVal.Visible = false;
                        m_lblMaxVal.Visible = false;
                        // The 80-pixel height drops the second row that holds the min/max boxes,
                        // which this layout hides.
                        m_PanelFIIHeader.Size = new System.Drawing.Size (897, 80);

                        break;
                    case 2:
                        m_LabelType.Visible = false;
                        m_TPTypeComboBox.Visible = false;
                        m_LabelCurrency.Visible = false;
                        m_TPCurrencyComboBox.Visible = false;
                        m_txtMaxValue.Visible = false;
                        m_txtMinValue.Visible = false;
                        m_lblMinVal.Visible = false;
                        m_lblMaxVal.Visible = false;
                        m_PanelFIIHeader.Size = new System.Drawing.Size(897, 80);
                        // Fills the gap left by the hidden currency label and combo, shifting
                        // sector, bank and Apply left in that order.
                        m_LabelSector.Location = new System.Drawing.Point(68, 8);
                        m_TPSectorComboBox.Location = new System.Drawing.Point(111, 5);
                        m_LabelBankName.Location = new System.Drawing.Point(215, 8);
                        m_TPBankNameComboBox.Location = new System.Drawing.Point(284, 5);
                        m_BtnApply.Location = new System.Drawing.Point(442, 4);
                        m_strReportTitle = "NRE - Bank Deposit Rates";
                        m_strReportHeader = "Non-Resident External Deposit Rates of Banks";
                        m_LabelSubHeader.Text = "Annual rates in percent(%).Yr = year";
                        break;
                    case 3:
                        // In this layout the currency combo is reused as the slab picker.
                        // FillSlabCombo rebinds it to the slab columns of master table 2.
                        m_LabelCurrency.Text = "Slab :";
                        m_strReportTitle = "Bank Term Deposit Rates";
                        m_strReportHeader = "Term Deposit Rates of Banks";
                        m_TPCurrencyComboBox.Location = new System.Drawing.Point(101, 5);
                        m_TPCurrencyComboBox.Size = new System.Drawing.Size(176, 21);

                        m_LabelSector.Location = new System.Drawing.Point(280, 8);
                        m_TPSectorComboBox.Location = new System.Drawing.Point(323, 5);
                        m_LabelBankName.Location = new System.Drawing.Point(427, 8);
                        m_TPBankNameComboBox.Location = new System.Drawing.Point(496, 5);
                        m_LabelType.Location = new System.Drawing.Point(650, 5);
                        m_TPTypeComboBox.Location = new System.Drawing.Point(690, 5);
                        m_BtnApply.Location = new System.Drawing.Point(843, 4);
                        m_LabelSubHeader.Text = "Annual rates in percent(%).d = days; Yr = year";
                        break;
                }

                // Repeated after the switch, so the window, its Tag and the header label carry the
                // title chosen for this report type.
                Tag = m_strReportTitle;
                Text = m_strReportTitle;
                m_objLabelFormDetails.Text = m_strReportHeader;

                // A profile set before this call is kept. Only a missing one is replaced by the
                // built-in default for this report type.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                    ReturnDefaultProfile(ref m_objColumnInfo, m_nReportTypeId);
                }

                // Columns are built now, so the first reply binds to the chosen layout rather than
                // to generated columns.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                ContextMenuStrip = m_ContextMenuStrip;
                // Workspace load with no saved bank list. An IndexName of "-1" means all banks.
                // Otherwise the list starts empty when the bank combo's runtime type is the
                // check-list type, and ALL for any other type.
                if (CheckWorkSpaceLoad && m_strBankFtCodeList == "")
                {
                    if (IndexName == "-1")
                    {
                        m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                    }
                    else
                    {
                        if ((System.Convert.ToString(m_TPBankNameComboBox.GetType().Name)) == "CTickerPlantCheckComboBoxMVT")
                        {
                            m_strBankFtCodeList = "";
                        }
                        else
                        {
                            m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                        }
                    }
                }
                
                // Sends the masters request and, when the pickers end up with values, the first
                // data request.
                GetBankDepositRatesMasters();

                //These_Changes_Start
                m_ToolStripHeaderMenuItem.Checked = m_bIsHeaderVisible;
                // Setting Checked on these items raises their CheckedChanged handlers when the
                // value changes, so the header, title and float states are applied to the form,
                // not only shown in the menu.
                m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
                m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;
                //These_Changes_End

                if (VisualSettings != null)
                {
                    // When VisualSettings is set, the stored workspace structure is applied.
                    // Otherwise settings are read for this form's name and kept as the workspace
                    // copy, which zoom updates and the label's LostFocus handler reads.
                    TickerPlant_UI.CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new TickerPlant_UI.CVisualSettingStructure();

                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // To set the horizental / Vertacal and both the scroll bars
                SetScrollBars(ScrollBars);

                // Restores the heading text and its visibility from base fields. Setting Checked
                // shows or hides the box through its handler.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "SetAttributes()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Fixed window identifier, independent of the form's Name or title.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmBankDepositRates";
        }
        /// <summary>
        /// Fetches the master lists and then requests data. RaiseBaseEvent fills
        /// m_objMastersDataSet through its ref argument before any fill method reads it. Any fill
        /// that returns -1 stops here with no data request. For types 1 and 3 a data request also
        /// needs currency or slab and sector values; type 2 needs only a sector value. The criteria
        /// fields set here are base-class state; the request itself is built from the controls in
        /// FillFilterCriteria.
        /// </summary>
        private void GetBankDepositRatesMasters()
        {
            try
            {
                string strFilter = "";
                m_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                m_stRequestStructure.l_nSegmentId = 1;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.MSG_CODE_BANK_DEPOSIT_RATES_MASTER);
                m_stRequestStructure.l_nInstrumentType = 1;

                // The masters filter carries only the report type. Example: report type 2 gives
                // "|1129=2|".
                strFilter = "|" + 1129 + "=" + m_nReportTypeId + "|";
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);

                RaiseBaseEvent(this, m_stRequestStructure, ref m_objMastersDataSet);

                // The sector list is filled first for every type, because each request branch
                // below reads its SelectedValue.
                if (-1 == FillSectorCombo())
                    return;

                switch (m_nReportTypeId)
                {
                    case 1:
                        if (-1 == FillCurrencyCombo())
                            return;

                        // For report type 1 the column-id map comes from master table 3, after the
                        // currency list has been bound from table 2.
                        if (-1 == FillColumnIdHashTable(3))
                            return;

                        // Each selection must be non-null before Convert.ToString runs. The bank
                        // list check passes for an empty string, so an empty list can still be
                        // sent from here.
                        if (m_TPCurrencyComboBox.SelectedValue != null && m_TPSectorComboBox.SelectedValue != null && m_strBankFtCodeList != null)
                        {
                            m_stFilterCriteria.m_strCurrency = System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue);
                            m_stFilterCriteria.m_strGroupName = System.Convert.ToString(m_TPSectorComboBox.SelectedValue);
                            m_stFilterCriteria.m_strIndexName = System.Convert.ToString(m_strBankFtCodeList);
                            m_stFilterCriteria.m_strReportType = System.Convert.ToString(m_nReportTypeId);
                            FormAndProcessRequest();
                        }
                        break;

                    case 2:
                        // Type 2 has no currency picker, so its column-id map sits in master table
                        // 2, and only the sector selection is required.
                        if (-1 == FillColumnIdHashTable(2))
                            return;

                        if (m_TPSectorComboBox.SelectedValue != null && m_strBankFtCodeList != null)
                        {
                            m_stFilterCriteria.m_strGroupName = System.Convert.ToString(m_TPSectorComboBox.SelectedValue);
                            m_stFilterCriteria.m_strIndexName = System.Convert.ToString(m_strBankFtCodeList);
                            m_stFilterCriteria.m_strReportType = System.Convert.ToString(m_nReportTypeId);
                            FormAndProcessRequest();
                        }
                        break;

                    case 3:
                        // For type 3 the column map is read first, then the slab list is bound
                        // into the currency combo, then the two-item type list is filled.
                        // FillFilterCriteria reads both pickers when the request is built.
                        if (-1 == FillColumnIdHashTable(3))
                            return;

                        if (-1 == FillSlabCombo())
                            return;

                        if (-1 == FillTypeCombo())
                            return;

                        if (m_TPCurrencyComboBox.SelectedValue != null && m_TPSectorComboBox.SelectedValue != null && m_strBankFtCodeList != null)
                        {
                            m_stFilterCriteria.m_strCurrency = System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue);
                            m_stFilterCriteria.m_strGroupName = System.Convert.ToString(m_TPSectorComboBox.SelectedValue);    
                            m_stFilterCriteria.m_strIndexName = System.Convert.ToString(m_strBankFtCodeList);
                            m_stFilterCriteria.m_strReportType = System.Convert.ToString(m_nReportTypeId);
                            FormAndProcessRequest();
                        }
                        break;

                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "GetBankDepositRatesMasters()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }
        /// <summary>
        /// Rebuilds m_objHashTable from the given master table, keyed by the nDepositeColumnId text
        /// with sDepositeColumnName as the value. Blank ids are skipped, and for a duplicate id the
        /// first row wins. It returns -1 when the table exists but is empty, or on any exception.
        /// It returns 0 when the table index is out of range, which leaves the map empty, so
        /// SetZeroToBlank then appends no suffixes.
        /// </summary>
        private Int16 FillColumnIdHashTable(Int32 f_nColumnIdTableNo)
        {
            try
            {
                // Cleared first, so ids from an earlier report type or request never survive into
                // this one.
                m_objHashTable.Clear();
                if (m_objMastersDataSet.Tables.Count > f_nColumnIdTableNo)
                {
                    if (m_objMastersDataSet.Tables[f_nColumnIdTableNo].Rows.Count <= 0)
                        return -1;

                    for (int nLooper = 0; nLooper < m_objMastersDataSet.Tables[f_nColumnIdTableNo].Rows.Count; nLooper++)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[f_nColumnIdTableNo].Rows[nLooper]["nDepositeColumnId"]).Trim() != "")
                        {
                            if (!m_objHashTable.ContainsKey(Convert.ToString(m_objMastersDataSet.Tables[f_nColumnIdTableNo].Rows[nLooper]["nDepositeColumnId"])))
                            {
                                m_objHashTable.Add(Convert.ToString(m_objMastersDataSet.Tables[f_nColumnIdTableNo].Rows[nLooper]["nDepositeColumnId"]), Convert.ToString(m_objMastersDataSet.Tables[f_nColumnIdTableNo].Rows[nLooper]["sDepositeColumnName"]));
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillColumnIdHashTable()", objException.Message,
                    TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the sector check-list from master table 0: an ALL item first, then each nSecName
        /// up to any '|'. On a fresh open the ALL item is checked. It then inserts a "Select
        /// Options" row at the top of table 0 unless its first cell already reads ALL, binds the
        /// combo to that table with nSecCode as the value, and resets the visible text. It returns
        /// -1 for an empty table, an empty combo or an exception.
        /// </summary>
        private Int16 FillSectorCombo()
        {
            try
            {
                // With no tables in the masters reply, nothing is filled and the method still
                // returns 0.
                if (m_objMastersDataSet.Tables.Count > 0)
                {
                    if (m_objMastersDataSet.Tables[0].Rows.Count <= 0)
                        return -1;

                    ArrayList l_ArrayListSector = new ArrayList();
                    for (int nLooper = 0; nLooper < m_objMastersDataSet.Tables[0].Rows.Count; nLooper++)
                    {
                        string strSectorName = m_objMastersDataSet.Tables[0].Rows[nLooper]["nSecName"].ToString();
                        l_ArrayListSector.Add(strSectorName);
                    }

                    String sTag = "";
                    m_TPSectorComboBox.Items.Clear();
                    // Only the item object's Tag string is added to the combo, so every sector
                    // entry is plain text. ItemCheckForSectorWorkspace depends on that when it
                    // looks items up by name.
                    FennoRel.CTPCheckComboBoxItemMVT objCComboBoxItemMVT = new FennoRel.CTPCheckComboBoxItemMVT(TERMINAL_PF_COMBOBOX_SELECT_ALL, m_TPSectorComboBox.Items.Count);
                    objCComboBoxItemMVT.Tag = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                    m_TPSectorComboBox.Items.Add(objCComboBoxItemMVT.Tag);
                    for (int i = 0; i < l_ArrayListSector.Count; i++)
                    {
                        // Example: "Public|x" becomes "Public". A name with no bar is kept whole.
                        string[] SectAr = System.Convert.ToString(l_ArrayListSector[i]).Split('|');
                        sTag = System.Convert.ToString(SectAr[0]);
                        objCComboBoxItemMVT = new FennoRel.CTPCheckComboBoxItemMVT(sTag, m_TPSectorComboBox.Items.Count);
                        objCComboBoxItemMVT.Tag = sTag;
                        m_TPSectorComboBox.Items.Add(objCComboBoxItemMVT.Tag);
                    }

                    if (!CheckWorkSpaceLoad)
                    {
                        if (m_TPSectorComboBox.Items.Count > 0)
                        {
                            // On a fresh open all sectors start selected through the ALL item at
                            // index 0. On a workspace load ItemCheckForSectorWorkspace sets the
                            // checks instead.
                            m_TPSectorComboBox.SetItemChecked(0, true);
                        }
                    }
                    DataRow l_objSectorRow;

                    // The first-cell test keeps repeated calls from stacking more "Select Options"
                    // rows; a DBNull first cell skips the insert.
                    if (m_objMastersDataSet.Tables[0].Rows[0][0] != System.DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[0].Rows[0][0]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                        {
                            l_objSectorRow = m_objMastersDataSet.Tables[0].NewRow();
                            l_objSectorRow["nSecName"] = "Select Options";
                            m_objMastersDataSet.Tables[0].Rows.InsertAt(l_objSectorRow, 0);
                        }
                    }

                    m_TPSectorComboBox.ValueMember = m_objMastersDataSet.Tables[0].Columns["nSecCode"].ColumnName;
                    m_TPSectorComboBox.DisplayMember = m_objMastersDataSet.Tables[0].Columns["nSecName"].ColumnName;
                    m_TPSectorComboBox.DataSource = m_objMastersDataSet.Tables[0].DefaultView;

                    if (m_TPSectorComboBox.Items.Count <= 0)
                        return -1;

                    // Resets the shown text, which binding may replace with the first row's name.
                    m_TPSectorComboBox.Text = "Select Options";
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillSectorCombo()", objException.Message,
                    TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Binds the currency combo to master table 2, showing sSymbol and using sDescription as
        /// the value. An ALL row with value -1 is inserted first unless the first cell already
        /// reads ALL, so repeated calls add it only once. Print, preview and export leave the
        /// currency out of their titles when the value is "-1". A non-empty saved Currency is
        /// selected afterwards. It returns -1 for an empty table, an empty combo or an exception.
        /// </summary>
        private Int16 FillCurrencyCombo()
        {
            try
            {
                if (m_objMastersDataSet.Tables.Count > 2)
                {
                    if (m_objMastersDataSet.Tables[2].Rows.Count <= 0)
                        return -1;
                    if (m_objMastersDataSet.Tables[2].Rows[0][0] != System.DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[2].Rows[0][0]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                        {
                            DataRow l_objSectorRow = m_objMastersDataSet.Tables[2].NewRow();
                            l_objSectorRow["sSymbol"] = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            l_objSectorRow["sDescription"] = -1;
                            m_objMastersDataSet.Tables[2].Rows.InsertAt(l_objSectorRow, 0);
                        }
                    }

                    m_TPCurrencyComboBox.DisplayMember = "sSymbol";
                    m_TPCurrencyComboBox.ValueMember = "sDescription";
                    m_TPCurrencyComboBox.DataSource = m_objMastersDataSet.Tables[2].DefaultView;

                    if (m_TPCurrencyComboBox.Items.Count <= 0)
                        return -1;

                    if (Currency != null && Currency != "")
                    {
                        m_TPCurrencyComboBox.SelectedValue = Currency;
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillCurrencyCombo()", objException.Message,
                    TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Same pattern as FillCurrencyCombo, for report type 3 on the same master table 2, but it
        /// uses sSlabDesc and nSlabId and tests column 1 for the ALL marker. FillFilterCriteria
        /// sends the chosen nSlabId in the 1137 tag, not the currency tag. The saved Currency
        /// value, when present, is what selects the slab.
        /// </summary>
        private Int16 FillSlabCombo()
        {
            try
            {
                if (m_objMastersDataSet.Tables.Count > 2)
                {
                    if (m_objMastersDataSet.Tables[2].Rows.Count <= 0)
                        return -1;
                    if (m_objMastersDataSet.Tables[2].Rows[0][1] != System.DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[2].Rows[0][1]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                        {
                            DataRow l_objSectorRow = m_objMastersDataSet.Tables[2].NewRow();
                            l_objSectorRow["sSlabDesc"] = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            l_objSectorRow["nSlabId"] = -1;
                            m_objMastersDataSet.Tables[2].Rows.InsertAt(l_objSectorRow, 0);
                        }
                    }

                    m_TPCurrencyComboBox.DisplayMember = "sSlabDesc";
                    m_TPCurrencyComboBox.ValueMember = "nSlabId";
                    m_TPCurrencyComboBox.DataSource = m_objMastersDataSet.Tables[2].DefaultView;

                    if (m_TPCurrencyComboBox.Items.Count <= 0)
                        return -1;   
   
                    if (Currency != null && Currency != "")
                    {
                        m_TPCurrencyComboBox.SelectedValue = Currency;
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillSlabCombo()", objException.Message,
                    TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Appends the two fixed type entries. FillFilterCriteria matches these exact strings to
        /// send 3 or 4, so renaming either one makes the type go out as -1. On a workspace load a
        /// non-empty m_strType is selected by text. Otherwise the first entry is chosen, and the
        /// combo's SelectedIndexChanged handler records it in m_strType.
        /// </summary>
        private Int16 FillTypeCombo()
        {
            try
            {
                m_TPTypeComboBox.Items.Add("General Public");
                m_TPTypeComboBox.Items.Add("Sr.Citizens");

                if (CheckWorkSpaceLoad && m_strType != "")
                {
                    m_TPTypeComboBox.Text = m_strType;
                }
                else
                {
                    m_TPTypeComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillTypeCombo()", objException.Message,
                    TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Opens the visual settings dialog modally, seeded with the grid's current look from
        /// FillSettingStructure. The dialog's apply event runs
        /// m_objVisualSettings_SetNewVisualSettings, which applies the settings, stores them and
        /// closes the dialog. Once ShowDialog returns, the dialog is disposed here.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new TickerPlant_UI.CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                    m_objVisualSettings.IntializeNewVisualSettings += new TickerPlant_UI.CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);

                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemVisualSettings_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Applies stored settings to the grid and heading label. Even rows and the grid background
        /// share one color, odd rows use the alternating style, and both row styles share one fore
        /// color. Label colors that are empty, or a label font with no name or a zero size, fall
        /// back to fixed defaults: Tahoma 12 with style 1, which is bold. Header colors are applied
        /// only when non-empty, so a partial structure keeps the designer's header look.
        /// </summary>
        private void SetVisualSetting(TickerPlant_UI.CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                //These_Changes_Start
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Recorded alongside the grid font below. The zoom handlers overwrite it with
                // their own stepped size.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                Font Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = Font;

                #region Label
                if (f_objVisualSettings.m_stLblBackColor != Color.Empty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor != Color.Empty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = TickerPlant_UI.CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // Either a missing font name or a zero size sends the label to the default font,
                // so a half-filled structure never builds an invalid Font.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objLblFont = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objLblFont;
                }
                else
                {
                    Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLblFont;
                }
                #endregion

                // Empty header colors are skipped rather than applied, unlike the dialog apply
                // handler, which sets them as given.
                if (f_objVisualSettings.m_objColumnBackColor != Color.Empty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (f_objVisualSettings.m_objColumnForeColor != Color.Empty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "SetVisualSetting()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Snapshots the grid and label look into a new structure for the dialog. The font size
        /// comes from the default cell style, which zoom changes, while the name and style come
        /// from the grid font. On an exception the partly filled structure is still returned after
        /// the error is logged.
        /// </summary>
        private TickerPlant_UI.CVisualSettingStructure FillSettingStructure()
        {
            TickerPlant_UI.CVisualSettingStructure objVisualSetting = new TickerPlant_UI.CVisualSettingStructure();
            try
            {
                objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;

                objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                #region Label

                objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

                #endregion
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "FillSettingStructure()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
            return objVisualSetting;
        }

        /// <summary>
        /// Handles the dialog's apply event. It applies every setting without the empty-color
        /// fallbacks of SetVisualSetting, and sets the same font on the grid, its cells and its
        /// headers. It stores the structure as the workspace copy that zoom and the label's
        /// LostFocus use, then closes the dialog. When f_bSave is true it also writes the settings
        /// under this form's Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(TickerPlant_UI.CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = Font;

                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                #region Label
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                #endregion

                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();

                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_objVisualSettings_SetNewVisualSettings()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a profile. Each of the first m_nNoOfSelectedColumns
        /// attributes becomes a column whose name and data property are its ASCII name bytes, and
        /// whose header is its display name, with the stored width and alignment.
        /// AutoGenerateColumns is turned off, so reply columns outside the profile never appear. A
        /// hidden nDateTime column is added so a click on sDate can sort by time. Key stays hidden
        /// because it holds suffix pairs, not display data.
        /// </summary>
        private void UpdateColumnProfileInGridView(TickerPlant_UI.CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int nCounter = 0; nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
                {

                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName),
                    System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].DataPropertyName =
                        System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nCounter].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].DefaultCellStyle.Alignment =
                                                f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName)].HeaderCell.Style.Alignment =
                                                f_objColumnInfo.m_objColumnAttr[nCounter].m_Alignment;
                    // Columns start not sortable when sorting is off; CellClick switches each
                    // clicked column to programmatic mode itself.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[nCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // The date column is skipped only on a workspace load with an empty profile. Every
                // other build gets it, added at most once.
                if (!CheckWorkSpaceLoad || f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns != 0)   
                {
                    if (!m_dgvGridView.Columns.Contains("nDateTime"))
                    {
                        m_dgvGridView.Columns.Add("nDateTime", "nDateTime");
                        // Typed Int64 so time sorting compares numbers, not the text shown in
                        // sDate.
                        m_dgvGridView.Columns["nDateTime"].ValueType = System.Type.GetType("System.Int64");
                        m_dgvGridView.Columns["nDateTime"].DataPropertyName = "nDateTime";
                        m_dgvGridView.Columns["nDateTime"].Width = 80;
                        m_dgvGridView.Columns["nDateTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        m_dgvGridView.Columns["nDateTime"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        if (!m_bIsSortingAllowed)
                            m_dgvGridView.Columns["nDateTime"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    if (m_dgvGridView.Columns.Contains("nDateTime"))
                    {
                        m_dgvGridView.Columns["nDateTime"].Visible = false;
                    }
                }

                // Key is hidden whenever the profile includes it, as every default profile does.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

               if (m_dgvGridView.Columns.Contains("nDateTime"))
                    {
                        m_dgvGridView.Columns["nDateTime"].Visible = false;
                    }

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);

            }
        }

        /// <summary>
        /// Captures the grid's current columns, including any reorder, as m_objColumnInfo, pairs
        /// them with this report type's default profile, and shows the column chooser modally. Its
        /// apply event runs m_objFrmUISelectFields_m_eventApplySelectFields. The dialog is disposed
        /// once ShowDialog returns.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                TickerPlant_UI.CUIColumnInfo objBeforeColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objBeforeColumnInfo);
                m_objColumnInfo = objBeforeColumnInfo;

                TickerPlant_UI.CUIColumnInfo objDefaultColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                ReturnDefaultProfile(ref objDefaultColumnInfo, m_nReportTypeId);
                m_objFrmUISelectFields = new TickerPlant_UI.CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new TickerPlant_UI.CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Applies a chosen column profile. It rebuilds the columns, forgets a sort column that no
        /// longer exists, and rebinds the current rows: through the min/max filter when the bounds
        /// are valid, or as a fresh copy otherwise. It then reapplies a remembered sort or, when
        /// sorting is on with no column, rebinds the unfiltered copy. The finally block hides Key
        /// and nDateTime whatever path ran, including after a logged exception.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(TickerPlant_UI.CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                try
                {
                    m_objColumnInfo = f_objColumnInfo;
                    
                    UpdateColumnProfileInGridView(m_objColumnInfo);

                    // A removed sort column would make the later Sort call fail, so its name is
                    // cleared here.
                    if (!m_dgvGridView.Columns.Contains(m_strSortColName))
                    {
                        m_strSortColName = "";
                    }
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {   
                            if (isValidate() == true)
                            {
                                MinMaxRowFilter(m_objColumnInfo);
                            }
                            else
                            {
                                // Binding a copy of the data set gives the rebuilt columns a new
                                // source object instead of the table that was bound before.
                                m_objDataSet = m_objDataSet.Copy();
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            }

                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }

                            if (m_dgvGridView.Columns.Contains("nDateTime"))
                            {
                                m_dgvGridView.Columns["nDateTime"].Visible = false;
                            }

                        }
                    }

                    if (m_bIsSortApply)
                    {
                        if (m_dgvGridView.Columns.Count > 0)
                        {
                            if (m_strSortColName != "")
                            {
                                if (m_dgvGridView.Columns.Contains(m_strSortColName))
                                {
                                    if (m_bIsDateTimeClicked)
                                    {
                                        // A date sort orders rows by nDateTime and draws the arrow
                                        // on sDate, as CellClick does.
                                        m_dgvGridView.Sort(m_dgvGridView.Columns["nDateTime"], m_objSortDirection);
                                        if (m_objSortDirection == ListSortDirection.Ascending)
                                        {
                                            m_dgvGridView.Columns["sDate"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                                        }
                                        else if (m_objSortDirection == ListSortDirection.Descending)
                                        {
                                            m_dgvGridView.Columns["sDate"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                                        }
                                    }
                                    else
                                    {
                                        m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                                    }
                                }
                            }
                            else
                            {
                                // Sorting is on but no column is named, so the unfiltered copy
                                // from the last reply is shown. This drops any min/max filter
                                // until the next reply.
                                if (m_objTempDataSet != null)
                                {
                                    if (m_objTempDataSet.Tables.Count != 0)
                                    {
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_objTempDataSet.Tables[0];

                    
                                        if (m_dgvGridView.Columns.Contains("Key"))
                                        {
                                            m_dgvGridView.Columns["Key"].Visible = false;
                                        }

                                        if (m_dgvGridView.Columns.Contains("nDateTime"))
                                        {
                                            m_dgvGridView.Columns["nDateTime"].Visible = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception objException)
                {
                    TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
                }
            }
            finally
            {
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("nDateTime"))
                {
                    m_dgvGridView.Columns["nDateTime"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds the export title from the report title and the visible filter choices, then hands
        /// the grid to the base export helper. Example for type 1 with a currency value other than
        /// "-1": "FCNR - Bank Deposit Rates &gt;&gt;Currency :: USD". The header argument holds the
        /// title with the update time, the header label and the sub-header, one per line. The
        /// footnotes go as the last argument. Type 3 also adds the type text.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                // Sub-header, footnotes and export title are copied into base fields before the
                // export call.
                m_strSplitter1HeaderText = m_LabelSubHeader.Text;
                m_strSplitter2HeaderText = m_RichTextBoxFootNotes.Text;
                m_strExportToExcelTitle = "CFrmBankDepositRates";

                string strTitle = m_strReportTitle;

                // Types 2 and 3 share a branch. In type 2 the combo is never bound, so its null
                // SelectedValue adds nothing.
                switch (m_nReportTypeId)
                {
                    case 1:
                        if (m_TPCurrencyComboBox.SelectedValue != null)
                        {
                            // The ALL row carries -1, so choosing all currencies or slabs adds
                            // nothing to the title.
                            if (System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue) != "-1")
                            {
                                strTitle = strTitle + " >>" + m_LabelCurrency.Text + ": " + m_TPCurrencyComboBox.Text;
                            }
                        }
                        break;
                    case 2:
                    case 3:
                        if (m_TPCurrencyComboBox.SelectedValue != null)
                        {
                            if (System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue) != "-1")
                            {
                                strTitle = strTitle + " >>" + m_LabelCurrency.Text + ": " + m_TPCurrencyComboBox.Text;
                            }
                        }
                        break;
                }

                // The sector and bank parts use the label text and the combo's visible text, so
                // the title shows whatever the combo displays.
                if (m_TPSectorComboBox.SelectedValue != null)
                {
                    if (m_TPSectorComboBox.SelectedValue != (object)(-1))
                    {
                        strTitle = strTitle + " >>" + m_LabelSector.Text + ": " + m_TPSectorComboBox.Text;
                    }
                }

                if (m_TPBankNameComboBox.SelectedValue != null)
                {
                    if (m_TPBankNameComboBox.SelectedValue != (object)(-1))
                    {
                        strTitle = strTitle + " >>" + m_LabelBankName.Text + ": " + m_TPBankNameComboBox.Text;
                    }
                }

                if (m_nReportTypeId == 3)
                {
                    strTitle = strTitle + ">>" + m_LabelType.Text + ": " + m_TPTypeComboBox.Text;
                }

                // The '\n' characters split the header into title, details and sub-header lines.
                OpenExcelForCsvvString(m_dgvGridView, this, "CFrmBankDepositRates", strTitle + " >>" + m_strLastUpdateTime + '\n' + m_objLabelFormDetails.Text + '\n' + m_strSplitter1HeaderText, m_strSplitter2HeaderText);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "exportToExcelToolStripMenuItem_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Uses the same currency, sector and type title rules as Print but leaves out the bank
        /// part. The update time is appended directly, and the window Tag, which
        /// CallBackOnMainThread sets to the title with the update time, is passed as the printer
        /// title. Refresh repaints the form first.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();

                string strTitle = m_strReportTitle;

                switch (m_nReportTypeId)
                {
                    case 1:
                        if (m_TPCurrencyComboBox.SelectedValue != null)
                        {
                            if (System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue) != "-1")
                            {
                                strTitle = strTitle + " >>" + m_LabelCurrency.Text + ": " + m_TPCurrencyComboBox.Text;
                            }
                        }
                        break;
                    case 2:
                    case 3:
                        if (m_TPCurrencyComboBox.SelectedValue != null)
                        {
                            if (System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue) != "-1")
                            {
                                strTitle = strTitle + " >>" + m_LabelCurrency.Text + ": " + m_TPCurrencyComboBox.Text;
                            }
                        }
                        break;
                }



                if (m_TPSectorComboBox.SelectedValue != null)
                {
                    if (m_TPSectorComboBox.SelectedValue != (object)(-1))
                    {
                        strTitle = strTitle + " >>" + m_LabelSector.Text + ": " + m_TPSectorComboBox.Text;
                    }
                }

                if (m_nReportTypeId == 3)
                {
                    strTitle = strTitle + ">>" + m_LabelType.Text + ": " + m_TPTypeComboBox.Text;
                }

                strTitle = strTitle + m_strLastUpdateTime;
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strTitle);
                PrintPreview();

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemPrintPreview_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Builds the printed title from the report title, the currency or slab unless its value is
        /// "-1", the sector, the bank and, for type 3, the type, then appends the update time. The
        /// printer parameters are set on the grid before Print.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string strTitle = m_strReportTitle;

                switch (m_nReportTypeId)
                {
                    case 1:
                        if (m_TPCurrencyComboBox.SelectedValue != null)
                        {
                            if (System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue) != "-1")
                            {
                                strTitle = strTitle + " >>" + m_LabelCurrency.Text + ": " + m_TPCurrencyComboBox.Text;
                            }
                        }
                        break;
                    case 2:
                    case 3:
                        if (m_TPCurrencyComboBox.SelectedValue != null)
                        {
                            if (System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue) != "-1")
                            {
                                strTitle = strTitle + " >>" + m_LabelCurrency.Text + ": " + m_TPCurrencyComboBox.Text;
                            }
                        }
                        break;
                }


                if (m_TPSectorComboBox.SelectedValue != null)
                {
                    if (m_TPSectorComboBox.SelectedValue != (object)(-1))
                    {
                        strTitle = strTitle + " >>" + m_LabelSector.Text + ": " +  m_TPSectorComboBox.Text;
                    }
                }

                if (m_TPBankNameComboBox.SelectedValue != null)
                {
                    if (m_TPBankNameComboBox.SelectedValue != (object)(-1))
                    {
                        strTitle = strTitle  + " >>" + m_LabelBankName.Text + ": " + m_TPBankNameComboBox.Text;
                    }
                }

                if (m_nReportTypeId == 3)
                {
                    strTitle = strTitle + ">>" + m_LabelType.Text + ": " + m_TPTypeComboBox.Text;
                }

                strTitle = strTitle + m_strLastUpdateTime;
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strTitle);
                Print();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemPint_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Builds the data request in m_stRequestStructure and starts the background fetch. The
        /// structure must be complete before ProcessWebRequest runs, because ProcessFunctionAsync
        /// reads the field rather than an argument. If FillFilterCriteria fails, nothing is sent
        /// and the grid keeps its current rows.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                // Assign message code and create the filter.
                string strFilter = "";
                m_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                m_stRequestStructure.l_nSegmentId = 1;
                m_stRequestStructure.l_btUserId = null;

                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.MSG_CODE_BANK_DEPOSIT_RATES);
                m_stRequestStructure.l_nInstrumentType = 1;

                if (-1 == FillFilterCriteria(ref strFilter))
                    return;

                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "FormAndProcessRequest()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Clears the update time and footer text so they are not carried over to the new reply,
        /// then starts the base asynchronous process. The finally block keeps Key and nDateTime
        /// hidden even if starting fails.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";
                m_strFooterText = "";

                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "ProcessWebRequest()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
            finally
            {
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("nDateTime"))
                {
                    m_dgvGridView.Columns["nDateTime"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Encodes the choices as pipe-delimited tag=value pairs, using -1 for any filter that is
        /// "all" or not used by this report type. The sector goes as ItemCheck and the banks as the
        /// code list with commas replaced by tildes. The currency is sent only for type 1, the slab
        /// value only for type 3, and the type as 3 or 4 from the type text. Example for type 3
        /// with sectors 'Public'~'Private', banks "12,34", slab 5 and General Public:
        /// "|1129=3|1121='Public'~'Private'|1132=12~34|1136=-1|1137=5|1016=3|".
        /// </summary>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string strFilter = "";

                string strReportType = System.Convert.ToString(m_nReportTypeId);     
                string l_strbank = "-1";
                string l_strsector = "-1";
                string strIndexName = "-1";
                string strCurrency = "-1";
                string l_strtype = "-1";

                // ALL becomes -1. Any other value, including "-1" after every sector was
                // unchecked, goes out unchanged.
                if (ItemCheck == TERMINAL_PF_COMBOBOX_SELECT_ALL)
                {
                    l_strsector = "-1";
                }
                else
                {
                    l_strsector = ItemCheck;
                }
                if (m_strBankFtCodeList == TERMINAL_PF_COMBOBOX_SELECT_ALL)
                {
                    l_strbank = "-1";
                }
                else
                {
                    // Example: "12,34" becomes "12~34". An empty list goes out as an empty value.
                    l_strbank = m_strBankFtCodeList.Replace(',','~');
                }
                
                switch (m_nReportTypeId)
                {
                    case 1:
                        if (m_TPCurrencyComboBox.DataSource != null)
                        {
                            if (m_TPCurrencyComboBox.SelectedValue != null)
                            {
                                strCurrency = System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue);
                            }
                        }
                        break;
                    case 2:
                        break;
                    case 3:
                        if (m_TPCurrencyComboBox.DataSource != null)
                        {
                            if (m_TPCurrencyComboBox.SelectedValue != null)
                            {
                                strIndexName = System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue);
                            }
                        }
                        // The type is matched on exact text; any other text keeps -1.
                        if (m_TPTypeComboBox.Text == "General Public")
                        {
                            l_strtype = Convert.ToString(3);
                        }
                        else if(m_TPTypeComboBox.Text == "Sr.Citizens")
                        {
                            l_strtype = Convert.ToString(4);
                        }
                        break;
                }

                strFilter = "|" + 1129 + "=" + strReportType + "|" + 1121 + "=" + l_strsector + "|" + 1132 + "=" + l_strbank
                            + "|" + 1136 + "=" + strCurrency + "|" + 1137 + "=" + strIndexName + "|" + 1016 + "=" + l_strtype + "|";
                f_strFilter = strFilter;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "FillFilterCriteria()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Runs on the reply's table 0 inside ProcessFunctionAsync. First, every cell that converts
        /// to a decimal zero becomes DBNull, so zero rates show blank; cells that cannot convert
        /// throw and are skipped by the empty catch. Then the row's Key, in the form
        /// "|id=value|id=value|", is parsed. For each id found in m_objHashTable whose column
        /// exists and whose cell is not blank, the value is appended to the cell's text. A cell
        /// already blanked as zero gets no suffix.
        /// </summary>
        private void SetZeroToBlank()
        {
            string strKeyInformation = "";
            string[] strArrayKey, strArrayResultKey;
            string strKey = ""; string strValue = "";


            for (int nRowLooper = 0; nRowLooper < m_objDataSet.Tables[0].Rows.Count; nRowLooper++)
            {
                strKeyInformation = "";
                strKeyInformation = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowLooper]["Key"]);
                for (int nColumnLooper = 0; nColumnLooper < m_objDataSet.Tables[0].Columns.Count; nColumnLooper++)
                {
                    try
                    {
                        // Each cell has its own try, so one text or DBNull cell does not stop the
                        // rest of the row.
                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRowLooper][nColumnLooper]) == 0)
                        {
                            m_objDataSet.Tables[0].Rows[nRowLooper][nColumnLooper] = System.DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (strKeyInformation != "")
                {
                    strArrayKey = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowLooper]["Key"]).Split('|');
                    for (int nKeyLooper = 0; nKeyLooper < strArrayKey.Length; nKeyLooper++)
                    {
                        strKey = "";
                        strValue = "";
                        if (strArrayKey[nKeyLooper] != "")
                        {
                            strArrayResultKey = strArrayKey[nKeyLooper].Split('=');
                            // Only exact two-part pairs count. "a=b=c" or a bare "a" is ignored,
                            // as are ids missing from the map.
                            if (strArrayResultKey.Length == 2)
                            {
                                strKey = strArrayResultKey[0];
                                strValue = strArrayResultKey[1];
                                if (m_objHashTable.ContainsKey(strKey))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(Convert.ToString(m_objHashTable[strKey])))
                                    {
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowLooper][Convert.ToString(m_objHashTable[strKey])]) != "")
                                        {
                                            // Example: with Key "|7=#|", a map entry from 7 to
                                            // nOneYear and a cell reading 6.5, the cell becomes
                                            // "6.5#".
                                            m_objDataSet.Tables[0].Rows[nRowLooper][Convert.ToString(m_objHashTable[strKey])] = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowLooper][Convert.ToString(m_objHashTable[strKey])]) + strValue;
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// When checked, it remembers the docked location, detaches the window from its MDI parent,
        /// records the float flag and calls the base FloatChildWindow with true. When unchecked, it
        /// puts the window back at the remembered location before calling it with false.
        /// SetAttributes copies the base flag back into this menu check.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripFloatMenuItem.Checked)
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

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("nDateTime"))
                {
                    m_dgvGridView.Columns["nDateTime"].Visible = false;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Shows or hides the caption and control box. The caption comes from Tag, which holds the
        /// current title including the update time. Afterwards the size recorded at load, or when
        /// the menu last opened, is reapplied, so the window keeps the size it had before the
        /// toggle.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripTitleMenuItem.Checked)
                {
                    this.ControlBox = true;
                    this.Text = Tag.ToString();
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
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemTitle_CheckedChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Shows or hides the whole filter panel and records the state in the base flag that
        /// SetAttributes reads back.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripHeaderMenuItem.Checked)
                {
                    m_PanelFIIHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelFIIHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemHeader_CheckedChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }


        /// <summary>
        /// With KeyPreview on, this sees keys first. Escape closes the form, and Ctrl with either
        /// the keypad or the main-row plus or minus key zooms the grid by calling the zoom button
        /// handlers.
        /// </summary>
        private void CFrmBankDepositRates_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                if ((e.Control == true && e.KeyCode == Keys.Add) || (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract) || (e.Control == true && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "CFrmBankDepositRates_KeyDown()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }


        /// <summary>
        /// Steps the cell and header font up by 2 points while the rounded current size is at most
        /// 20, so the largest size reached is 22. Example: 8.25 rounds to 8 and becomes 10. The new
        /// size is also written into the workspace visual setting, so it is kept with the rest of
        /// the look.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_btnZoomIn_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }


        /// <summary>
        /// Steps the font down by 2 points while the rounded size is at least 10, so the smallest
        /// size reached is 8. Example: 10 becomes 8, while 9 is left unchanged. The workspace
        /// visual setting is updated as well.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();

                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_btnZoomOut_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }


        /// <summary>
        /// Decides whether export is offered. It needs the privilege check on (19, 21) to return
        /// non-zero, at least one row, more than 3 columns and the global export flag. It also
        /// records the window size for the Title toggle. The right-click handler calls it with null
        /// arguments, so it must not read sender or e.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_objWindowTitleSize = this.Size;
                // A zero result disables export whatever the grid holds.
                if (0 == TickerPlant_UI.CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
                else
                {
                    // A grid with 3 or fewer columns counts as not worth exporting, as does one
                    // with no rows.
                    if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                    {
                        m_ToolStripExportToExcelMenuItem.Enabled = false;
                    }
                    else
                    {
                        if (TickerPlant_UI.CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripExportToExcelMenuItem.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripExportToExcelMenuItem.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ContextMenuStrip_Opening()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }


        /// <summary>
        /// Keeps the profile's stored width in step with the grid, indexed by the column's display
        /// position. After a drag, the display-index handler rebuilds m_objColumnInfo from the
        /// grid. A missing profile or an index outside the attribute array is only logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_dgvGridView_ColumnWidthChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// A click on the header panel brings this child window in front of its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_PanelHeader_MouseUp()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Releasing the mouse on the grid brings this child window in front of its siblings.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_dgvGridView_MouseUp()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll menu item passes its own value to SetScrollBars, which also updates the
        /// check marks.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);

            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemScrollBarHorizontal_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);

            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemScrollBarVertical_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);

            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemScrollBarBoth_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Applies the scroll choice to the grid and to the base ScrollBars value. It clears all
        /// four submenu checks and then checks the one that matches. SetAttributes calls it with
        /// the base value, so a restored choice shows checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // The loop assumes every submenu entry is a menu item, which holds for the four
                // items added by the designer.
                foreach (ToolStripMenuItem objToolStripMenuItem in m_ToolStripScrollBarsMenuItem.DropDownItems)
                {
                    objToolStripMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar; // Added for ScrollBar Fixes 

                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripBothMenuItem.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripNoneMenuItem.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripHorizontalMenuItem.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripVerticalMenuItem.Checked = true;
                        break;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "SetScrollBars()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Rebuilds m_objColumnInfo from the grid after a drag reorder, so width updates and later
        /// profile use follow the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                TickerPlant_UI.CUIColumnInfo objBeforeColumnInfo = new TickerPlant_UI.CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objBeforeColumnInfo);
                m_objColumnInfo = objBeforeColumnInfo;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Shows or hides the heading strip and records the state in the base flag that
        /// SetAttributes reads back.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripLabelMenuItem.Checked)
                {
                    m_TxtBoxLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_TxtBoxLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Keeps the base m_strLabel in step with every edit; SetAttributes copies it back into the
        /// box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_TxtBoxLabel_TextChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Enter moves focus to the filter panel, which ends the edit. Any other key first clears
        /// the placeholder "ENTER HEADING HERE", so typing replaces it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelFIIHeader.Focus();
                }

                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                        m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_TxtBoxLabel_KeyDown()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// A click on the placeholder selects all of it, and the box takes menu colors while it is
        /// edited. LostFocus restores the visual-setting colors.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();

                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_TxtBoxLabel_MouseDown()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Restores the label colors from the workspace visual setting. If that object is null, the
        /// exception is logged and the editing colors stay.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_TxtBoxLabel_LostFocus()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// A right click refreshes the export item's state before the menu shows, and selects the
        /// cell under the cursor. Clicks on headers or outside cells report index -1 and select
        /// nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(e.X, e.Y);

                    if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hit.ColumnIndex, hit.RowIndex].Selected = true; 
                        
                    }
                }

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_dgvGridView_MouseDown()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Only drags with the left button held go on to the base grid mouse-move handling.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_dgvGridView_MouseMove()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Closes the form directly, without going through any other handler.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the window and records it in the base flags. The maximized flag is cleared, so
        /// Restore does not treat the window as maximized.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }

        /// <summary>
        /// Clears the minimized flag, marks the window maximized and lets the base Maximise size
        /// this form.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }

                m_bMaximize = true;
                base.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Right after a workspace load, the window goes to its default size and location and the
        /// flag is cleared. Otherwise, a minimized window that was not maximized is maximized, and
        /// a normal window is left alone. A maximized window returns to its saved restore size and
        /// location, and both flags are cleared.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                //Even if your want to restore the window to previous position because of WorkSpace, any other maximize objects open may restore properly. 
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
                        base.Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }

                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Raises the base copy-object event for this form; failures are logged.
        /// </summary>
        private void m_MenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_MenuItemCopyObject_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Raises the base cut-object event for this form.
        /// </summary>
        private void m_ToolStripMenuItemCutObjet_Click(object sender, EventArgs e)
        {
            fireEventCutObject(this);
        }


        /// <summary>
        /// Apply starts a fresh query, so the remembered header sort is dropped before sending, and
        /// the reply shows in the order it arrives.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                m_bIsSortApply = false;
                m_strSortColName = "";

                SendRequestOnApply();
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_BtnApply_Click()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }
       
        /// <summary>
        /// Sends a data request only when the choices are complete: a sector string and a non-empty
        /// bank list for every type, plus a selected currency or slab for types 1 and 3. When the
        /// bank list is empty, nothing is sent and the grid is unbound, so unchecking every bank
        /// empties the view. Pressing Enter in any picker uses this same path.
        /// </summary>
        private void SendRequestOnApply()
        {
            try
            {
                switch (m_nReportTypeId)
                {
                    case 1:
                        // ItemCheck set to "-1" after unchecking all sectors is non-empty, so it
                        // still passes this test.
                        if ((m_TPCurrencyComboBox.SelectedValue != null) && ItemCheck!= "" && m_strBankFtCodeList != "")                         
                        {
                            m_stFilterCriteria.m_strCurrency = System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue);
                            m_stFilterCriteria.m_strGroupName = Convert.ToString(ItemCheck);
                            m_stFilterCriteria.m_strIndexName = Convert.ToString(m_strBankFtCodeList);
                            m_stFilterCriteria.m_strReportType = System.Convert.ToString(m_nReportTypeId);
                            
                            FormAndProcessRequest();
                        } 
                        break;

                        
                    case 2:
                        if (ItemCheck != "" && m_strBankFtCodeList != "")
                        {
                            m_stFilterCriteria.m_strGroupName = Convert.ToString(ItemCheck);
                            m_stFilterCriteria.m_strIndexName = Convert.ToString(m_strBankFtCodeList);
                            m_stFilterCriteria.m_strReportType = System.Convert.ToString(m_nReportTypeId);
                            FormAndProcessRequest();
                        }
                        break;

                    case 3:
                        if ((m_TPCurrencyComboBox.SelectedValue != null) && ItemCheck != "" && m_strBankFtCodeList != "")
                        {
                            m_stFilterCriteria.m_strCurrency = System.Convert.ToString(m_TPCurrencyComboBox.SelectedValue);
                            m_stFilterCriteria.m_strGroupName = Convert.ToString(ItemCheck);
                            m_stFilterCriteria.m_strIndexName = Convert.ToString(m_strBankFtCodeList);
                            m_stFilterCriteria.m_strReportType = System.Convert.ToString(m_nReportTypeId);

                            FormAndProcessRequest();
                        } 
                        break;
                }

                if (m_strBankFtCodeList == "")
                {
                    m_dgvGridView.DataSource = null;
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "SendRequestOnApply()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_dgvGridView_CellPainting()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Fills a profile with the built-in columns for a report type and sets
        /// m_nNoOfSelectedColumns to their count, which UpdateColumnProfileInGridView reads. Type 1
        /// has currency, sector, bank, five year bands, date and Key, 10 columns in all. Type 2 is
        /// the same without currency, 9 columns. Type 3 has slab, sector, bank, twelve day and year
        /// columns, date and Key, 17 columns. Any other type leaves the profile as given. It always
        /// returns 0.
        /// </summary>
        private Int16 ReturnDefaultProfile(ref TickerPlant_UI.CUIColumnInfo f_objColumnInfo, Int16 f_nBankDepositRatesCode)
        {
            Int32 nColoumnCounter;
            //////////////////create new column
            switch (f_nBankDepositRatesCode)
            {
                case 1:
                    // Each block fills one attribute slot and advances the counter, so the slot
                    // order is the grid's left-to-right order. Each m_btName must equal a reply
                    // column name because it becomes the column's DataPropertyName.
                    nColoumnCounter = 0;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sSymbol");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1475;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Currency");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSYMBOL = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sSector");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1458;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Sector");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 120;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sCompanyName");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1011;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("BankName");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 140;
                    nColoumnCounter = nColoumnCounter + 1;

                    // Numeric columns like this one get right alignment and are included by
                    // MinMaxRowFilter, because their names are not in its text list.
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nOneYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1469;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("1-2yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N1YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nTwoYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1470;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("2-3yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N2YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nThreeYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1471;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("3-4yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N3YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nFourYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1472;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("4-5yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N4YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nFiveYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1473;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("5Yr&Above");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N5YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    // The date column stays left-aligned text. CellClick sorts it through
                    // nDateTime, and MinMaxRowFilter skips it by name.
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sDate");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1411;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("EffectiveDate");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBEST_BUY_PRICE = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    //Key should be added in default profile otherwise Rule Not firing based on the criterias. - Below - KIT0011-0031
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1272;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColoumnCounter;
                    break;

                case 2:
                    nColoumnCounter = 0;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sSector");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1458;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Sector");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 120;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sCompanyName");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1011;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("BankName");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 140;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nOneYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1469;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("1-2yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N1YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nTwoYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1470;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("2-3yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N2YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nThreeYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1471;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("3-4yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N3YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nFourYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1472;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("4-5yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N4YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nFiveYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1473;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("5Yr&Above");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N5YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sDate");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1411;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("EffectiveDate");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBEST_BUY_PRICE = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    //Key should be added in default profile otherwise Rule Not firing based on the criterias. - Below - KIT0011-0031
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1272;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColoumnCounter;
                    break;

                case 3:
                    nColoumnCounter = 0;

                    // Type 3 starts with the slab description, shown 180 pixels wide and skipped
                    // by MinMaxRowFilter as text.
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1474;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Slab");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 180;
                    nColoumnCounter = nColoumnCounter + 1;


                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sSector");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1458;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Sector");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 120;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sCompanyName");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1011;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("BankName");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 140;
                    nColoumnCounter = nColoumnCounter + 1;

                    // Day-band columns are 60 pixels wide, narrower than the year bands of types 1
                    // and 2, so the twelve rate columns fit across.
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nSevenDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1898;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("7d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N7D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nFifteenDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1459;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("15d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N15D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nThirtyDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1899;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("30d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N30D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nFortyFiveDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1900;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("45d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N45D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nSixtyDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1460;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("60d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N60D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nNintyDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1461;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("90d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N90D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nOneEightyDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1462;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("180d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N180D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nTwoSeventyDay");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1463;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("270d");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N270D = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nOneYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1464;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("1yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N1YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nTwoYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1465;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("2yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N2YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nThreeYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1466;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("3yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N3YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("nFiveYear");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1468;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("5yr");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_N5YR = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("sDate");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1411;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("EffectiveDate");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NBEST_BUY_PRICE = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 100;
                    nColoumnCounter = nColoumnCounter + 1;

                    //Key should be added in default profile otherwise Rule Not firing based on the criterias. - Below - KIT0011-0031
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nColoumnId = 1272;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("");
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nColoumnCounter;
                    f_objColumnInfo.m_objColumnAttr[nColoumnCounter].m_nWidth = 60;
                    nColoumnCounter = nColoumnCounter + 1;

                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColoumnCounter;
                    break;
            }
            //////////////////////
            return 0;
        }

        private void m_TPSectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the bank check-list for the current sector choice. For a partial choice it
        /// splits ItemCheck on '~', filters a copy of master table 1 by nSecCode for each known
        /// quoted sector name, merges the matches and sorts by sCompanyName. For ALL it takes every
        /// bank. An ALL row with code -1 goes first, banks are added once per name, and checks are
        /// restored: the saved codes while the sector choice is unchanged, otherwise just ALL. On a
        /// workspace load, ItemCheckForWorkspace sets the checks instead.
        /// </summary>
        private void m_TPSectorComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                DataView view;
                DataSet l_objBankName = new DataSet();
                DataSet l_objTempDataSet = new DataSet();
                DataView l_objPublic = new DataView();
                DataView l_objPrivate = new DataView();
                DataView l_objForeign = new DataView();
                DataView l_objCoop = new DataView();
                DataView l_objSFin = new DataView();

                // ALL takes the second branch. "-1" after unchecking all sectors, and partial
                // lists, take this one.
                if (ItemCheck != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                {
                    
                    if (m_objMastersDataSet.Tables.Count > 1)
                    {
                        l_objTempDataSet.Tables.Add(m_objMastersDataSet.Tables[1].Copy());

                        view = new DataView();
                        view = l_objTempDataSet.Tables[0].DefaultView;

                        Int16 fSecCode = 0;
                        // Example: "'Public'~'Foreign'" splits into "'Public'" and "'Foreign'",
                        // which select codes 29 and 31 below. Names other than the five listed,
                        // including their unquoted forms, add nothing.
                        string[] sectorcodevalue = m_strItemCheck.Split('~');

                       for (int i = 0; i < sectorcodevalue.Length; i++)
                        {
                            if (sectorcodevalue[i] == "'Public'")
                            {
                                DataTable dv1 = new DataTable();
                                // Each sector filters its own copy of the table, so the five views
                                // never share one RowFilter.
                                dv1 = view.ToTable().Copy();
                                l_objPublic = dv1.DefaultView;
                                fSecCode = 29;
                                l_objPublic.RowFilter = "nSecCode = " + fSecCode;
                            }
                            else if (sectorcodevalue[i] == "'Private'")
                            {
                                DataTable dv2 = new DataTable();
                                dv2 = view.ToTable().Copy();
                                l_objPrivate = dv2.DefaultView;
                                fSecCode = 30;
                                l_objPrivate.RowFilter = "nSecCode = " + fSecCode;
                            }
                            else if (sectorcodevalue[i] == "'Foreign'")
                            {
                                DataTable dv3 = new DataTable();
                                dv3 = view.ToTable().Copy();
                                l_objForeign = dv3.DefaultView;
                                fSecCode = 31;
                                l_objForeign.RowFilter = "nSecCode = " + fSecCode;
                            }
                            else if (sectorcodevalue[i] == "'Cooperative'")
                            {
                                DataTable dv4 = new DataTable();
                                dv4 = view.ToTable().Copy();
                                l_objCoop = dv4.DefaultView;
                                fSecCode = 241;
                                l_objCoop.RowFilter = "nSecCode = " + fSecCode;
                            }
                            else if (sectorcodevalue[i] == "'Small Finance bank'")
                            {
                                DataTable dv5 = new DataTable();
                                dv5 = view.ToTable().Copy();
                                l_objSFin = dv5.DefaultView;
                                fSecCode = 242;
                                l_objSFin.RowFilter = "nSecCode = " + fSecCode;
                            }
                        }
                        // The first non-empty view seeds the result and later ones merge into it.
                        // When nothing matched, as with "-1", view still points at the unfiltered
                        // copy, so every bank is listed.
                        DataTable dv6 = new DataTable();
                        if (l_objPublic.Count > 0)
                        {
                            dv6 = l_objPublic.ToTable();
                            view = dv6.DefaultView;
                        }

                        if (l_objPrivate.Count > 0)
                        {
                            dv6.Merge(l_objPrivate.ToTable());
                            view = dv6.DefaultView;
                        }

                        if (l_objForeign.Count > 0)
                        {
                            dv6.Merge(l_objForeign.ToTable());
                            view = dv6.DefaultView;
                        }

                        if (l_objCoop.Count > 0)
                        {
                            dv6.Merge(l_objCoop.ToTable());
                            view = dv6.DefaultView;
                        }

                        if (l_objSFin.Count > 0)
                        {
                            dv6.Merge(l_objSFin.ToTable());
                            view = dv6.DefaultView;
                        }

                        // Sorting here sets the bank order in the list; the ALL row is inserted
                        // afterwards at the top.
                        view.Sort = "sCompanyName";

                        l_objBankName.Tables.Add(view.ToTable().Copy());
                    }
                    // If the masters have no bank table, or the filtered table has no rows,
                    // indexing row 0 throws and the catch logs it, leaving the bank list as it
                    // was.
                    if (!(l_objBankName.Tables[0].Rows[0][0] == System.DBNull.Value))
                    {
                        if (Convert.ToString(l_objBankName.Tables[0].Rows[0][0]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                        {
                            DataRow objRow = l_objBankName.Tables[0].NewRow();
                            objRow["sCompanyName"] = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            objRow["nFTCode"] = -1;
                            l_objBankName.Tables[0].Rows.InsertAt(objRow, 0);
                        }
                    }
                    // Cleared only after the new table is ready. Items are then added in row
                    // order, so indexes follow rows until a repeated name is skipped.
                    m_TPBankNameComboBox.Items.Clear();

                    if (l_objBankName != null && l_objBankName.Tables.Count > 0 && l_objBankName.Tables[0].Rows.Count > 0)
                    {
                        for (int nLooper = 0; nLooper < l_objBankName.Tables[0].Rows.Count; nLooper++)
                        {
                            // Repeated names are dropped and the first row's code is kept, so a
                            // bank listed under two sectors appears once.
                            if (!ContainsBankName(l_objBankName.Tables[0].Rows[nLooper]["sCompanyName"].ToString().Trim()))
                            {
                                FennoRel.CTPCheckComboBoxItemMVT l_objTempCComboBoxItem = new FennoRel.CTPCheckComboBoxItemMVT(l_objBankName.Tables[0].Rows[nLooper]["sCompanyName"].ToString().Trim(), m_TPBankNameComboBox.Items.Count);
                                l_objTempCComboBoxItem.Tag = l_objBankName.Tables[0].Rows[nLooper]["sCompanyName"].ToString();
                                l_objTempCComboBoxItem.Value = Convert.ToInt32(l_objBankName.Tables[0].Rows[nLooper]["nFTCode"].ToString().Trim());
                                m_TPBankNameComboBox.Items.Add(l_objTempCComboBoxItem);
                            }
                        }
                    }

                    if (!CheckWorkSpaceLoad)
                    {
                        if (m_strBankFtCodeList != "" && m_strBankFtCodeList != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                        {
                            // A changed sector choice discards the saved bank codes and checks
                            // only ALL.
                            if (m_strItemPrevSelected != ItemCheck)
                            {
                                m_TPBankNameComboBox.SetItemChecked(0, true);
                            }
                            else
                            {
                                m_strItemPrevSelected = ItemCheck;

                                // Example: "12,34" re-checks the items whose Value is 12 and 34,
                                // and "-1" re-checks ALL. Non-numeric text throws and is logged by
                                // the catch.
                                string[] allBankCode = m_strBankFtCodeList.Split(',');
                                foreach (string strValue in allBankCode)
                                {
                                    if (strValue == "-1")
                                    {
                                        m_TPBankNameComboBox.SetItemChecked(0, true);
                                    }
                                    else if(strValue != "")
                                    {
                                        Int32 nTempFTCode = Convert.ToInt32(strValue);
                                        for (int nLooper = 0; nLooper < m_TPBankNameComboBox.Items.Count; nLooper++)
                                        {
                                            FennoRel.CTPCheckComboBoxItemMVT objItem = (FennoRel.CTPCheckComboBoxItemMVT)m_TPBankNameComboBox.Items[nLooper];
                                            if (objItem.Value == nTempFTCode)
                                            {
                                                m_TPBankNameComboBox.SetItemChecked(nLooper, true);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }


                        }
                        else
                        {
                            // With no saved partial list, ALL is checked and this sector choice is
                            // remembered as the one the list was built for.
                            m_strItemPrevSelected = ItemCheck;
                            m_TPBankNameComboBox.SetItemChecked(0, true);
                        }
                    }

                    if (m_TPBankNameComboBox.Items.Count <= 0)
                        return;

                    // On a workspace load, ItemCheckForWorkspace re-checks from
                    // m_strBankFtCodeList, and a non-empty IndexName is also set as the selected
                    // value.
                    if (CheckWorkSpaceLoad)
                    {
                        ItemCheckForWorkspace();
                        if (IndexName != null && IndexName != "")
                        {
                            m_TPBankNameComboBox.SelectedValue = IndexName;
                        }
                    }

                }
                else
                {
                    // ALL branch: the same steps run on the full bank table, which must have rows
                    // or the handler returns without touching the list.
                    if(ItemCheck != null)
                    {
                        if (m_objMastersDataSet.Tables.Count > 1)
                        {
                            if (!(m_objMastersDataSet.Tables[1].Rows.Count > 0))
                                return;

                            l_objTempDataSet.Tables.Add(m_objMastersDataSet.Tables[1].Copy());

                            view = new DataView();
                            view = l_objTempDataSet.Tables[0].DefaultView;

                            l_objBankName.Tables.Add(view.ToTable().Copy());

                            if (!(l_objBankName.Tables[0].Rows[0][0] == System.DBNull.Value))
                            {
                                if (Convert.ToString(l_objBankName.Tables[0].Rows[0][0]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                                {
                                    DataRow objRow = l_objBankName.Tables[0].NewRow();
                                    objRow["sCompanyName"] = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                                    objRow["nFTCode"] = -1;
                                    l_objBankName.Tables[0].Rows.InsertAt(objRow, 0);
                                }
                            }
                            m_TPBankNameComboBox.Items.Clear();

                            if (l_objBankName != null && l_objBankName.Tables.Count > 0 && l_objBankName.Tables[0].Rows.Count > 0)
                            {
                                for (int nLooper = 0; nLooper < l_objBankName.Tables[0].Rows.Count; nLooper++)
                                {
                                    if (!ContainsBankName(l_objBankName.Tables[0].Rows[nLooper]["sCompanyName"].ToString().Trim()))
                                    {
                                        FennoRel.CTPCheckComboBoxItemMVT l_objTempCComboBoxItem = new FennoRel.CTPCheckComboBoxItemMVT(l_objBankName.Tables[0].Rows[nLooper]["sCompanyName"].ToString().Trim(), m_TPBankNameComboBox.Items.Count);
                                        l_objTempCComboBoxItem.Tag = l_objBankName.Tables[0].Rows[nLooper]["sCompanyName"].ToString();
                                        l_objTempCComboBoxItem.Value = Convert.ToInt32(l_objBankName.Tables[0].Rows[nLooper]["nFTCode"].ToString().Trim());
                                        m_TPBankNameComboBox.Items.Add(l_objTempCComboBoxItem);
                                    }
                                }
                            }

                            if (!CheckWorkSpaceLoad)
                            {
                                if (m_strBankFtCodeList != "" && m_strBankFtCodeList != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                                {
                                    if (m_strItemPrevSelected != ItemCheck)
                                    {
                                        m_TPBankNameComboBox.SetItemChecked(0, true);
                                    }
                                    else
                                    {
                                        m_strItemPrevSelected = ItemCheck;

                                        string[] allBankCode = m_strBankFtCodeList.Split(',');
                                        foreach (string strValue in allBankCode)
                                        {
                                            if (strValue == "-1")
                                            {
                                                m_TPBankNameComboBox.SetItemChecked(0, true);
                                            }
                                            else if (strValue != "")
                                            {
                                                Int32 nTempFTCode = Convert.ToInt32(strValue);
                                                for (int nLooper = 0; nLooper < m_TPBankNameComboBox.Items.Count; nLooper++)
                                                {
                                                    FennoRel.CTPCheckComboBoxItemMVT objItem = (FennoRel.CTPCheckComboBoxItemMVT)m_TPBankNameComboBox.Items[nLooper];
                                                    if (objItem.Value == nTempFTCode)
                                                    {
                                                        m_TPBankNameComboBox.SetItemChecked(nLooper, true);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    m_strItemPrevSelected = ItemCheck;
                                    m_TPBankNameComboBox.SetItemChecked(0, true);
                                }
                            }

                            if (m_TPBankNameComboBox.Items.Count <= 0)
                                return;

                            if (CheckWorkSpaceLoad)
                            {
                                ItemCheckForWorkspace();
                                if (IndexName != null && IndexName != "")
                                {
                                    m_TPBankNameComboBox.SelectedValue = IndexName;
                                }
                            }
                        }
                    }
                }

                // Resets the shown sector text after the check changes above may have replaced it.
                m_TPSectorComboBox.Text = "Select Options";

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "m_TPSectorComboBox_SelectedValueChanged()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// True when an existing bank item has the given Name. Entries that are not check-list
        /// items are skipped. The loop runs once for each row added to the list.
        /// </summary>
        private bool ContainsBankName(string f_strName)
        {
            foreach (object l_objItem in m_TPBankNameComboBox.Items)
            {
                FennoRel.CTPCheckComboBoxItemMVT l_objBankItem = l_objItem as FennoRel.CTPCheckComboBoxItemMVT;
                if (l_objBankItem != null && l_objBankItem.Name == f_strName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the sector check-list and ItemCheck consistent. Index 0, the all item: unchecking
        /// clears everything and sets "-1", while checking selects all and sets ALL. For any other
        /// item, its new state is applied here; ALL is dropped when an item is unchecked and added
        /// once all the others are checked, and ItemCheck is rebuilt from the checked items. The
        /// bank list is then rebuilt through the sector value handler.
        /// </summary>
        private void m_TPSectorComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Detached so the SetItemChecked calls below are not handled again by this method
                // while it runs.
                m_TPSectorComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPSectorComboBox_ItemCheck);

                if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            ItemCheck = "-1";
                            m_TPSectorComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            this.m_ArrayListCheck.Clear();
                        }
                        else
                        {
                            ItemCheck = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPSectorComboBox.selectAllItems();
                        }

                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPSectorComboBox.selectAllItems();
                        }

                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPSectorComboBox.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPSectorComboBox.CheckedIndices.Contains(0))
                                m_TPSectorComboBox.SetItemChecked(0, false);

                            m_TPSectorComboBox.SetItemChecked(e.Index, false);
                        }

                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPSectorComboBox.SetItemChecked(e.Index, true);

                                // Example: with ALL plus five sectors, checking the fifth makes
                                // CheckedItems 5, which equals 6 - 1, so ALL is checked too.
                                if (m_TPSectorComboBox.CheckedItems.Count == m_TPSectorComboBox.Items.Count - 1)
                                    m_TPSectorComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPSectorComboBox.SetItemChecked(e.Index, false);
                        }

                        
                        m_ArrayListCheck.Clear();
                        m_strActualKeyInfo = "";
                        ItemCheck = "";
                        // Example: with Public and Private checked, the buffer becomes
                        // "'Public'~'Private'~" and ItemCheck "'Public'~'Private'" once the tilde
                        // is trimmed. A checked ALL item is left out of m_ArrayListCheck but still
                        // appears quoted in the string.
                        foreach (object objChk in m_TPSectorComboBox.CheckedItems)
                        {
                            if (objChk != (object)TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                m_ArrayListCheck.Add(objChk);
                            }
                            m_strActualKeyInfo = m_strActualKeyInfo + "'" + objChk + "'~";

                            ItemCheck = m_strActualKeyInfo.Trim('~');
                            
                        }
                    }
                }
                // Reattached before the bank rebuild, so later user checks are handled again.
                m_TPSectorComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPSectorComboBox_ItemCheck);

                // The bank list is rebuilt through the sector value handler only when
                // m_strActualKeyInfo holds a key; the two log lines bracket that call.
                if (m_strActualKeyInfo != "")
                {
                    TickerPlant_Common.CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPSectorComboBox_ItemCheck()", "Before Event Fire", TickerPlant_Common.CErrorLog.ErrorLevel.Normal);
                    m_TPSectorComboBox_SelectedValueChanged(sender, e);
                    TickerPlant_Common.CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPSectorComboBox_ItemCheck()", "After Event Fire", TickerPlant_Common.CErrorLog.ErrorLevel.Normal);
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPSectorComboBox_ItemCheck()", ex.Message, TickerPlant_Common.CErrorLog.ErrorLevel.Normal);
            }

        }

        /// <summary>
        /// Enter in the currency or slab picker sends the same checked request as Apply, but
        /// without clearing the remembered sort.
        /// </summary>
        private void m_TPCurrencyComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendRequestOnApply();
            }
        }

        /// <summary>
        /// Enter in the sector picker sends the request through the same completeness checks as
        /// Apply.
        /// </summary>
        private void m_TPSectorComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendRequestOnApply();
            }
        }

        /// <summary>
        /// Recomputes m_strBankFtCodeList on every bank check change, with the handler detached
        /// while it changes checks. Checking ALL selects every bank and sets ALL, and unchecking
        /// ALL clears every check and leaves the list empty. For any other bank, its new state is
        /// applied here and ALL is unchecked when a bank is unchecked. Then the codes of the
        /// checked banks are joined with commas. Example with ALL, A=12, B=34 and C=56: checking A
        /// and B gives "12,34".
        /// </summary>
        private void m_TPBankNameComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                int i = 0;
                // Emptied first, so a cleared selection leaves no codes, and SendRequestOnApply
                // then blanks the grid instead of sending.
                m_strBankFtCodeList = "";

                m_TPBankNameComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPBankNameComboBox_ItemCheck);
                if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        if (e.NewValue == CheckState.Unchecked)
                        {

                            m_TPBankNameComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                        }
                        else
                        {
                            m_TPBankNameComboBox.selectAllItems();
                            m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                        }

                    }
                    else
                    {
                        if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPBankNameComboBox.CheckedIndices.Contains(0))
                                m_TPBankNameComboBox.SetItemChecked(0, false);
                            m_TPBankNameComboBox.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPBankNameComboBox.SetItemChecked(e.Index, true);

                            if (m_TPBankNameComboBox.CheckedItems.Count == m_TPBankNameComboBox.Items.Count - 1)
                                m_TPBankNameComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPBankNameComboBox.SetItemChecked(e.Index, false);
                        }
                    }
                    if (m_strBankFtCodeList != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                    {
                        foreach (FennoRel.CTPCheckComboBoxItemMVT objChk in m_TPBankNameComboBox.CheckedItems)
                        {
                            if (objChk.Name != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                i = i + 1;
                                m_strBankFtCodeList = m_strBankFtCodeList + objChk.Value + ",";
                            }
                        }

                        
                        m_strBankFtCodeList = m_strBankFtCodeList.Trim(',');

                        // Example, continuing from A and B: checking C as well makes i equal 3,
                        // which is 4 - 1, so the list becomes ALL and every item is selected.
                        if(m_TPBankNameComboBox.Items.Count-1 == i)
                        {
                            m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPBankNameComboBox.selectAllItems();
                        }
                    }
                }
                m_TPBankNameComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPBankNameComboBox_ItemCheck);
            }
            catch (Exception ex)
            {
                // The catch reattaches the handler too, so a failure does not leave later bank
                // checks unhandled.
                m_TPBankNameComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPBankNameComboBox_ItemCheck);
                TickerPlant_Common.CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPBankNameComboBox_CheckStateChanged()", ex.Message, TickerPlant_Common.CErrorLog.ErrorLevel.Normal);
            }
        }

        /// <summary>
        /// Enter in the bank picker sends the request through the same checks as Apply.
        /// </summary>
        private void m_TPBankNameComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SendRequestOnApply();
            }
        }

        /// <summary>
        /// Records the type text on any key, so BankType follows keyboard changes as well as
        /// selection; Enter also sends the request.
        /// </summary>
        private void m_TPTypeComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            m_strType = m_TPTypeComboBox.Text;
            if (e.KeyCode == Keys.Return)
            {
                SendRequestOnApply();
            }
        }

        /// <summary>
        /// Keeps m_strType, and so BankType, equal to the visible type text.
        /// </summary>
        private void m_TPTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_strType = m_TPTypeComboBox.Text;
        }

        /// <summary>
        /// Re-checks banks from m_strBankFtCodeList after a workspace load, accepting either ',' or
        /// '~' as the separator. Nothing happens while the bank list has no items. ALL selects
        /// every item, "-1" checks the ALL item, and each numeric code checks the first item with
        /// that Value. Example: "12~34" checks the items valued 12 and 34. A code that is not a
        /// number throws to the caller's catch.
        /// </summary>
        private void ItemCheckForWorkspace()
        {
            string[] strMstShapecode = m_strBankFtCodeList.Split(',', '~');
            if (strMstShapecode != null)
            {
                if (m_TPBankNameComboBox.Items.Count == 0)
                {
                    return;
                }
                else
                {
                    if (m_strBankFtCodeList == TERMINAL_PF_COMBOBOX_SELECT_ALL)
                    {
                        m_TPBankNameComboBox.selectAllItems();
                    }
                    else
                    {
                        strMstShapecode = m_strBankFtCodeList.Split(',', '~');
                    }
                }
            }
            if (strMstShapecode != null)
            {
                foreach (string strTempShapeCode in strMstShapecode)
                {
                    if (strTempShapeCode == "-1")
                    {
                        m_TPBankNameComboBox.SetItemChecked(0, true);
                    }
                    else if (strTempShapeCode != "" && strTempShapeCode != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                    {
                        int nTempShapeCode = Convert.ToInt32(strTempShapeCode);
                        for (int nLooper = 0; nLooper < m_TPBankNameComboBox.Items.Count; nLooper++)
                        {
                            FennoRel.CTPCheckComboBoxItemMVT objItem = (FennoRel.CTPCheckComboBoxItemMVT)m_TPBankNameComboBox.Items[nLooper];
                            if (objItem.Value == nTempShapeCode)
                            {
                                m_TPBankNameComboBox.SetItemChecked(nLooper, true);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-checks sectors from ItemCheck on a workspace load. Quotes are stripped and the string
        /// is split on '~', so "'Public'~'Private'" checks the items named Public and Private by
        /// text. An empty part, as from an empty ItemCheck, checks ALL at index 0; "ALL" finds
        /// index 0 by name; "-1" checks nothing. A name missing from the list gives index -1, which
        /// throws to the Load handler's catch.
        /// </summary>
        private void ItemCheckForSectorWorkspace()
        {
            string[] aldsectorcode;
            string[] sectorvalue = new string[1000];

            sectorvalue = ItemCheck.Split('~');

            string newsectorvalue = ItemCheck;
            string strQuote = "'";
            newsectorvalue = newsectorvalue.Replace(strQuote, string.Empty);
            aldsectorcode = newsectorvalue.Split('~');

            m_TPSectorComboBox.ClearSelection();

            if (aldsectorcode != null)
            {
                foreach (string strTempSectorCode in aldsectorcode)
                {
                    // Only an empty part reaches this branch; every other value goes on to the
                    // name lookup.
                    if (strTempSectorCode == "" && strTempSectorCode != "-1")
                    {
                        m_TPSectorComboBox.SetItemChecked(0, true);
                    }
                    else
                    {
                        if (strTempSectorCode != "-1")
                        {
                            int nTempShapeCode = m_TPSectorComboBox.Items.IndexOf(strTempSectorCode);
                            m_TPSectorComboBox.SetItemChecked(nTempShapeCode, true);
                        }
                    }
                }
            }
            m_TPSectorComboBox.Text = "Select Options";
        }
        #region Thread in process
        /// <summary>
        /// Fetches the data reply for the request in m_stRequestStructure into m_objDataSet and
        /// blanks zero cells, holding the data set's lock so CallBackOnMainThread cannot read it
        /// halfway through. It touches no controls; all binding happens in CallBackOnMainThread.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        SetZeroToBlank();
                    }
                }
            }

        }
        /// <summary>
        /// Binds the reply, sets LUT, header date and footnotes, reapplies the sort and the min/max
        /// filter. Exceptions are logged.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // The title starts bare and gains the update time only when the reply carries a usable
            // MaxDateTime.
            string strTitle = m_strReportTitle;
            string strFooterText = "";

            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Setting null first forces a full rebind even when the same table object
                        // comes back.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }

                        if (m_dgvGridView.Columns.Contains("nDateTime"))
                        {
                            m_dgvGridView.Columns["nDateTime"].Visible = false;
                        }
                        
                        // Unfiltered copy taken before the min/max filter runs, for the
                        // column-profile handler's fallback.
                        m_objTempDataSet = m_objDataSet.Copy();

                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"] != System.DBNull.Value)
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]) != "")
                                            {
                                                // MaxDateTime is shifted by the common time-zone
                                                // offset in seconds, then formatted as day, full
                                                // month name, year and 24-hour time; with a zero
                                                // offset an " IST" label is added. The header label
                                                // shows the date without the shift.
                                                m_strLastUpdateTime = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                                if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime += " IST";
                                                }
                                                strTitle = strTitle + m_strLastUpdateTime;

                                                m_objLabelFormDetails.Text = m_strReportHeader + "                    Reported on : " +  System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).ToString("dd-MMM-yyyy");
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

                        //Footer Notes Added.
                        if (m_objDataSet.Tables.Count > 2)
                        {
                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                            {
                                // Footnotes are split on newlines, and each line is trimmed and
                                // written back on its own line. The text is also stored in the
                                // base form type's static footnote field and in the instance
                                // footer field.
                                if (m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != System.DBNull.Value &&
                                    m_objDataSet.Tables[2].Rows[0]["sFootNotes"].ToString() != "")
                                {
                                    strFooterText = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFootNotes"]);
                                    TickerPlant_UI.frmUIBase.m_strECOINDReportsFootNotes = strFooterText;
                                    m_strFooterText = strFooterText;
                                    string[] sFootNotes;
                                    sFootNotes = strFooterText.Split('\n');

                                    m_RichTextBoxFootNotes.Text = "";
                                    for (int nLooper = 0; nLooper < sFootNotes.Length; nLooper++)
                                    {
                                        m_RichTextBoxFootNotes.AppendText(sFootNotes[nLooper].Trim() + "\n");
                                    }
                                }
                            }
                        }
                    }
                    // A remembered header sort is reapplied to the new rows, using the same sDate
                    // and nDateTime pairing as CellClick.
                    if (m_bIsSortApply)
                    {
                        if (m_dgvGridView.Columns.Count > 0)
                        {
                            if (m_strSortColName != "")
                            {
                                if (m_dgvGridView.Columns.Contains(m_strSortColName))
                                {
                                    if (m_bIsDateTimeClicked)
                                    {
                                        m_dgvGridView.Sort(m_dgvGridView.Columns["nDateTime"], m_objSortDirection);
                                        if (m_objSortDirection == ListSortDirection.Ascending)
                                        {
                                            m_dgvGridView.Columns["sDate"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                                        }
                                        else if (m_objSortDirection == ListSortDirection.Descending)
                                        {
                                            m_dgvGridView.Columns["sDate"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                                        }
                                    }
                                    else
                                    {
                                        m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                                    }
                                }
                            }
                        }
                    }


                    // The caption changes only while the title is shown, but Tag always keeps the
                    // full title for the Title toggle and printing.
                    if (IsTitleVisible)
                    {
                        this.Text = strTitle;
                    }
                    Tag = strTitle;
                    // When both bounds are valid, the min/max filter replaces the binding with a
                    // filtered view; otherwise the plain table stays bound. Min above max shows
                    // the warning again on every reply.
                    if (isValidate() == true && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        MinMaxRowFilter(m_objColumnInfo);
                    }
                }
            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmBankDepositRates", "CallBackOnMainThread()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        /// <summary>
        /// Keeps only rows where at least one numeric profile column lies within the min/max
        /// bounds, inclusive. Every profile column except the five text ones adds a range clause,
        /// and the clauses are joined with OR. Example with bounds 5 and 7 and columns nOneYear and
        /// nTwoYear: "( nOneYear &gt;= 5.00 AND nOneYear  &lt;= 7.00) OR ( nTwoYear &gt;= 5.00 AND
        /// nTwoYear  &lt;= 7.00)". DBNull cells, such as blanked zeros, never satisfy a clause.
        /// </summary>
        private void MinMaxRowFilter(TickerPlant_UI.CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                string strfilter = "";
                string sColumnName;

                for (int nCounter = 0; nCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCounter++)
                {
                    sColumnName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCounter].m_btName);

                    switch (sColumnName)
                    {
                        case "sDescription":
                            break;
                        case "sSector":
                            break;
                        case "sCompanyName":
                            break;
                        case "sDate":
                            break;
                        case "Key":
                            break;
                        default:
                            strfilter = strfilter + "( " + sColumnName + " >= " + Convert.ToDouble(m_txtMinValue.Text).ToString("0.00") + " AND " + sColumnName + "  <= " + Convert.ToDouble(m_txtMaxValue.Text).ToString("0.00") + ") OR ";
                            break;
                    }
                }

                // Cuts the trailing " OR ". With no numeric columns the string is empty, so Remove
                // throws and the catch leaves the grid as it was bound.
                strfilter = strfilter.Remove(strfilter.Length - 4);
                DataTable dtbl = new DataTable();
                // Filtering a copy keeps m_objDataSet itself whole, so a later rebind or profile
                // change can show all rows again; the copy takes table 0's default-view sort.
                dtbl = m_objDataSet.Tables[0].Copy();
                DataView view1 = dtbl.DefaultView;
                view1.RowFilter = strfilter;
                view1.Sort = m_objDataSet.Tables[0].DefaultView.Sort;

                m_dgvGridView.DataSource = null;
                m_dgvGridView.DataSource = view1;

            }
            catch (Exception objException)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", objException.Message, TickerPlant_Common.CErrorLog.ErrorLevel.MinorError);
            }
        }

        private bool isValidate()
        {
            if (string.IsNullOrEmpty(m_txtMinValue.Text))
            {
                return false;
            }
            if (string.IsNullOrEmpty(m_txtMaxValue.Text))
            {
                return false;
            }
            if (Convert.ToDouble(m_txtMinValue.Text) > Convert.ToDouble(m_txtMaxValue.Text))
            {
            TickerPlant_Common.CTopMostMessageBox.Show("Min Value cannot be greater than Max Value.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Header clicks, where the row index is -1, drive a manual sort. Clicking a new column
        /// resets the count; odd counts sort ascending and even ones descending. Example: clicking
        /// A, A, then B gives A ascending, A descending, then B ascending. sDate sorts by the
        /// hidden nDateTime with the arrow on sDate. The column and direction are kept, and
        /// m_bIsSortApply is set, so replies and profile changes re-sort the same way.
        /// </summary>
        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > -1 && e.RowIndex == -1)
            {
                m_bIsDateTimeClicked = false;
                m_objSortDirection = ListSortDirection.Ascending;
                if (m_dgvGridView.Columns[e.ColumnIndex].Name == "sDate")
                {
                    m_bIsDateTimeClicked = true;
                }
                if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                {
                    m_nClickCount = 0;
                }
                m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                m_nClickCount = m_nClickCount + 1;
                if ((m_nClickCount % 2) == 0)
                {
                    m_objSortDirection = ListSortDirection.Descending;
                }
                if (m_bIsDateTimeClicked == true)
                {
                    // Programmatic mode lets the code sort these columns and set the sDate header
                    // arrow itself.
                    m_dgvGridView.Columns["nDateTime"].SortMode = DataGridViewColumnSortMode.Programmatic;
                    m_dgvGridView.Columns["sDate"].SortMode = DataGridViewColumnSortMode.Programmatic;

                    m_dgvGridView.Sort(m_dgvGridView.Columns["nDateTime"], m_objSortDirection);
                    if (m_objSortDirection == ListSortDirection.Ascending)
                    {
                        m_dgvGridView.Columns["sDate"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                    }
                    else if (m_objSortDirection == ListSortDirection.Descending)
                    {
                        m_dgvGridView.Columns["sDate"].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                    }
                }

                else
                {
                    // Switched per click, so columns built not sortable can still be sorted from
                    // their header.
                    m_dgvGridView.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                    m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], m_objSortDirection);
                }

                m_bIsSortApply = true;
            }
        }

        /// <summary>
        /// Mirrors the box into m_strMinValue for the MinValue property; filtering reads the box
        /// text directly.
        /// </summary>
        private void m_txtMinValue_TextChanged(object sender, EventArgs e)
        {
            m_strMinValue = m_txtMinValue.Text;
        }

        /// <summary>
        /// Mirrors the box into m_strMaxValue for the MaxValue property; filtering reads the box
        /// text directly.
        /// </summary>
        private void m_txtMaxValue_TextChanged(object sender, EventArgs e)
        {
            m_strMaxValue = m_txtMaxValue.Text;
        }

    }
}
