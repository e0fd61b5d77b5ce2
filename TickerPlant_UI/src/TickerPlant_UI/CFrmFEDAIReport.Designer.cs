namespace TickerPlant_UI
{
    partial class CFrmFEDAIReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        // repeats components of TickerPlant_UI/CFrmFEDAIReport.ControlsAndDispose.cs: private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFEDAIReport));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_SplitContainerMiddleGrids = new System.Windows.Forms.SplitContainer();
            this.m_PanelTopContainer = new System.Windows.Forms.Panel();
            this.m_SplitContainerTopGrids = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridViewAvgATMVol = new System.Windows.Forms.DataGridView();
            this.m_PanelAvgATMValue = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelAvgATMValue = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelAvgATMValue = new System.Windows.Forms.Label();
            this.m_dgvGridViewMidATMVol = new System.Windows.Forms.DataGridView();
            this.m_PanelGridViews = new System.Windows.Forms.Panel();
            this.m_SplitContainerGrids = new System.Windows.Forms.SplitContainer();
            this.m_PanelFEDAIFixingInicativeRates = new System.Windows.Forms.Panel();
            this.m_SplitContainerLeftRates = new System.Windows.Forms.SplitContainer();
            this.m_PanelFEDAIFixingRate = new System.Windows.Forms.Panel();
            this.m_dgvGridViewFEDAIFixingRate = new System.Windows.Forms.DataGridView();
            this.m_PanelTopContainerFEDAIFixing = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelFEDAIFixingRate = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelFEDAIFixingRateLUT = new System.Windows.Forms.Label();
            this.m_PanelIndicativeRate = new System.Windows.Forms.Panel();
            this.m_dgvGridViewIndicativeRate = new System.Windows.Forms.DataGridView();
            this.m_PanelTopContainerIndicativeRate = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelIndicativeRateLUT = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelIndicativeRateLUT = new System.Windows.Forms.Label();
            this.m_PanelVarRatesCalcUSD = new System.Windows.Forms.Panel();
            this.m_SplitContainerRightRates = new System.Windows.Forms.SplitContainer();
            this.m_PanelVarRatesForUSD = new System.Windows.Forms.Panel();
            this.m_dgvGridViewVarRateRate = new System.Windows.Forms.DataGridView();
            this.m_PanelTopContainerVarRates = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelVaRRateLUT = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelVaRRateLUT = new System.Windows.Forms.Label();
            this.m_PanelCalculationOfNET = new System.Windows.Forms.Panel();
            this.m_dgvGridViewCalculateUSD = new System.Windows.Forms.DataGridView();
            this.m_PanelTopContainerCalculateUSD = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelCalculationForUSDLUT = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelCalculationForUSDLUT = new System.Windows.Forms.Label();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_DTPSelectDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_TPBtnSelectDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxSelectedDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelSelectDate = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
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
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_SplitContainerMiddleGrids.Panel1.SuspendLayout();
            this.m_SplitContainerMiddleGrids.Panel2.SuspendLayout();
            this.m_SplitContainerMiddleGrids.SuspendLayout();
            this.m_PanelTopContainer.SuspendLayout();
            this.m_SplitContainerTopGrids.Panel1.SuspendLayout();
            this.m_SplitContainerTopGrids.Panel2.SuspendLayout();
            this.m_SplitContainerTopGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewAvgATMVol)).BeginInit();
            this.m_PanelAvgATMValue.SuspendLayout();
            this.m_TableLayoutPanelAvgATMValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewMidATMVol)).BeginInit();
            this.m_PanelGridViews.SuspendLayout();
            this.m_SplitContainerGrids.Panel1.SuspendLayout();
            this.m_SplitContainerGrids.Panel2.SuspendLayout();
            this.m_SplitContainerGrids.SuspendLayout();
            this.m_PanelFEDAIFixingInicativeRates.SuspendLayout();
            this.m_SplitContainerLeftRates.Panel1.SuspendLayout();
            this.m_SplitContainerLeftRates.Panel2.SuspendLayout();
            this.m_SplitContainerLeftRates.SuspendLayout();
            this.m_PanelFEDAIFixingRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewFEDAIFixingRate)).BeginInit();
            this.m_PanelTopContainerFEDAIFixing.SuspendLayout();
            this.m_TableLayoutPanelFEDAIFixingRate.SuspendLayout();
            this.m_PanelIndicativeRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewIndicativeRate)).BeginInit();
            this.m_PanelTopContainerIndicativeRate.SuspendLayout();
            this.m_TableLayoutPanelIndicativeRateLUT.SuspendLayout();
            this.m_PanelVarRatesCalcUSD.SuspendLayout();
            this.m_SplitContainerRightRates.Panel1.SuspendLayout();
            this.m_SplitContainerRightRates.Panel2.SuspendLayout();
            this.m_SplitContainerRightRates.SuspendLayout();
            this.m_PanelVarRatesForUSD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewVarRateRate)).BeginInit();
            this.m_PanelTopContainerVarRates.SuspendLayout();
            this.m_TableLayoutPanelVaRRateLUT.SuspendLayout();
            this.m_PanelCalculationOfNET.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewCalculateUSD)).BeginInit();
            this.m_PanelTopContainerCalculateUSD.SuspendLayout();
            this.m_TableLayoutPanelCalculationForUSDLUT.SuspendLayout();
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
            this.m_PanelLabel.Size = new System.Drawing.Size(978, 23);
            this.m_PanelLabel.TabIndex = 19;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(978, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(978, 363);
            this.m_PanelBody.TabIndex = 20;
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_SplitContainerMiddleGrids);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 33);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(978, 330);
            this.m_PanelDataGrid.TabIndex = 17;
            this.m_PanelDataGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelDataGrid_MouseUp);
            // 
            // m_SplitContainerMiddleGrids
            // 
            this.m_SplitContainerMiddleGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerMiddleGrids.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerMiddleGrids.Name = "m_SplitContainerMiddleGrids";
            this.m_SplitContainerMiddleGrids.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainerMiddleGrids.Panel1
            // 
            this.m_SplitContainerMiddleGrids.Panel1.Controls.Add(this.m_PanelTopContainer);
            // 
            // m_SplitContainerMiddleGrids.Panel2
            // 
            this.m_SplitContainerMiddleGrids.Panel2.Controls.Add(this.m_PanelGridViews);
            this.m_SplitContainerMiddleGrids.Size = new System.Drawing.Size(978, 330);
            this.m_SplitContainerMiddleGrids.SplitterDistance = 147;
            this.m_SplitContainerMiddleGrids.TabIndex = 7;
            this.m_SplitContainerMiddleGrids.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerMiddleGrids_SplitterMoving);
            this.m_SplitContainerMiddleGrids.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerMiddleGrids_SplitterMoved);
            // 
            // m_PanelTopContainer
            // 
            this.m_PanelTopContainer.Controls.Add(this.m_SplitContainerTopGrids);
            this.m_PanelTopContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelTopContainer.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTopContainer.Name = "m_PanelTopContainer";
            this.m_PanelTopContainer.Size = new System.Drawing.Size(978, 147);
            this.m_PanelTopContainer.TabIndex = 6;
            // 
            // m_SplitContainerTopGrids
            // 
            this.m_SplitContainerTopGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerTopGrids.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerTopGrids.Name = "m_SplitContainerTopGrids";
            this.m_SplitContainerTopGrids.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainerTopGrids.Panel1
            // 
            this.m_SplitContainerTopGrids.Panel1.Controls.Add(this.m_dgvGridViewAvgATMVol);
            this.m_SplitContainerTopGrids.Panel1.Controls.Add(this.m_PanelAvgATMValue);
            // 
            // m_SplitContainerTopGrids.Panel2
            // 
            this.m_SplitContainerTopGrids.Panel2.Controls.Add(this.m_dgvGridViewMidATMVol);
            this.m_SplitContainerTopGrids.Size = new System.Drawing.Size(978, 147);
            this.m_SplitContainerTopGrids.SplitterDistance = 59;
            this.m_SplitContainerTopGrids.TabIndex = 0;
            this.m_SplitContainerTopGrids.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerTopGrids_SplitterMoving);
            this.m_SplitContainerTopGrids.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerTopGrids_SplitterMoved);
            // 
            // m_dgvGridViewAvgATMVol
            // 
            this.m_dgvGridViewAvgATMVol.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewAvgATMVol.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridViewAvgATMVol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewAvgATMVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewAvgATMVol.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewAvgATMVol.Location = new System.Drawing.Point(0, 18);
            this.m_dgvGridViewAvgATMVol.Name = "m_dgvGridViewAvgATMVol";
            this.m_dgvGridViewAvgATMVol.Size = new System.Drawing.Size(978, 41);
            this.m_dgvGridViewAvgATMVol.TabIndex = 4;
            this.m_dgvGridViewAvgATMVol.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewAvgATMVol_CellPainting);
            this.m_dgvGridViewAvgATMVol.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewAvgATMVol_ColumnDisplayIndexChanged);
            this.m_dgvGridViewAvgATMVol.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewAvgATMVol_ColumnWidthChanged);
            // 
            // m_PanelAvgATMValue
            // 
            this.m_PanelAvgATMValue.Controls.Add(this.m_TableLayoutPanelAvgATMValue);
            this.m_PanelAvgATMValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelAvgATMValue.Location = new System.Drawing.Point(0, 0);
            this.m_PanelAvgATMValue.Name = "m_PanelAvgATMValue";
            this.m_PanelAvgATMValue.Size = new System.Drawing.Size(978, 18);
            this.m_PanelAvgATMValue.TabIndex = 3;
            // 
            // m_TableLayoutPanelAvgATMValue
            // 
            this.m_TableLayoutPanelAvgATMValue.BackColor = System.Drawing.Color.DarkSlateGray;
            this.m_TableLayoutPanelAvgATMValue.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelAvgATMValue.ColumnCount = 1;
            this.m_TableLayoutPanelAvgATMValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelAvgATMValue.Controls.Add(this.m_LabelAvgATMValue, 0, 0);
            this.m_TableLayoutPanelAvgATMValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelAvgATMValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelAvgATMValue.ForeColor = System.Drawing.Color.LightCyan;
            this.m_TableLayoutPanelAvgATMValue.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelAvgATMValue.Name = "m_TableLayoutPanelAvgATMValue";
            this.m_TableLayoutPanelAvgATMValue.RowCount = 1;
            this.m_TableLayoutPanelAvgATMValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelAvgATMValue.Size = new System.Drawing.Size(978, 18);
            this.m_TableLayoutPanelAvgATMValue.TabIndex = 0;
            // 
            // m_LabelAvgATMValue
            // 
            this.m_LabelAvgATMValue.AutoSize = true;
            this.m_LabelAvgATMValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelAvgATMValue.ForeColor = System.Drawing.Color.LightCyan;
            this.m_LabelAvgATMValue.Location = new System.Drawing.Point(4, 1);
            this.m_LabelAvgATMValue.Name = "m_LabelAvgATMValue";
            this.m_LabelAvgATMValue.Size = new System.Drawing.Size(970, 16);
            this.m_LabelAvgATMValue.TabIndex = 0;
            this.m_LabelAvgATMValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_dgvGridViewMidATMVol
            // 
            this.m_dgvGridViewMidATMVol.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewMidATMVol.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridViewMidATMVol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewMidATMVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewMidATMVol.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewMidATMVol.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewMidATMVol.Name = "m_dgvGridViewMidATMVol";
            this.m_dgvGridViewMidATMVol.Size = new System.Drawing.Size(978, 84);
            this.m_dgvGridViewMidATMVol.TabIndex = 2;
            this.m_dgvGridViewMidATMVol.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewMidATMVol_CellPainting);
            this.m_dgvGridViewMidATMVol.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewMidATMVol_ColumnDisplayIndexChanged);
            this.m_dgvGridViewMidATMVol.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewMidATMVol_ColumnWidthChanged);
            // 
            // m_PanelGridViews
            // 
            this.m_PanelGridViews.Controls.Add(this.m_SplitContainerGrids);
            this.m_PanelGridViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridViews.Location = new System.Drawing.Point(0, 0);
            this.m_PanelGridViews.Name = "m_PanelGridViews";
            this.m_PanelGridViews.Size = new System.Drawing.Size(978, 179);
            this.m_PanelGridViews.TabIndex = 5;
            // 
            // m_SplitContainerGrids
            // 
            this.m_SplitContainerGrids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerGrids.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerGrids.Name = "m_SplitContainerGrids";
            // 
            // m_SplitContainerGrids.Panel1
            // 
            this.m_SplitContainerGrids.Panel1.Controls.Add(this.m_PanelFEDAIFixingInicativeRates);
            // 
            // m_SplitContainerGrids.Panel2
            // 
            this.m_SplitContainerGrids.Panel2.Controls.Add(this.m_PanelVarRatesCalcUSD);
            this.m_SplitContainerGrids.Size = new System.Drawing.Size(978, 179);
            this.m_SplitContainerGrids.SplitterDistance = 466;
            this.m_SplitContainerGrids.TabIndex = 0;
            this.m_SplitContainerGrids.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerGrids_SplitterMoving);
            this.m_SplitContainerGrids.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerGrids_SplitterMoved);
            // 
            // m_PanelFEDAIFixingInicativeRates
            // 
            this.m_PanelFEDAIFixingInicativeRates.Controls.Add(this.m_SplitContainerLeftRates);
            this.m_PanelFEDAIFixingInicativeRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelFEDAIFixingInicativeRates.Location = new System.Drawing.Point(0, 0);
            this.m_PanelFEDAIFixingInicativeRates.Name = "m_PanelFEDAIFixingInicativeRates";
            this.m_PanelFEDAIFixingInicativeRates.Size = new System.Drawing.Size(466, 179);
            this.m_PanelFEDAIFixingInicativeRates.TabIndex = 2;
            // 
            // m_SplitContainerLeftRates
            // 
            this.m_SplitContainerLeftRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerLeftRates.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerLeftRates.Name = "m_SplitContainerLeftRates";
            this.m_SplitContainerLeftRates.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainerLeftRates.Panel1
            // 
            this.m_SplitContainerLeftRates.Panel1.Controls.Add(this.m_PanelFEDAIFixingRate);
            // 
            // m_SplitContainerLeftRates.Panel2
            // 
            this.m_SplitContainerLeftRates.Panel2.Controls.Add(this.m_PanelIndicativeRate);
            this.m_SplitContainerLeftRates.Size = new System.Drawing.Size(466, 179);
            this.m_SplitContainerLeftRates.SplitterDistance = 87;
            this.m_SplitContainerLeftRates.TabIndex = 0;
            this.m_SplitContainerLeftRates.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerLeftRates_SplitterMoving);
            this.m_SplitContainerLeftRates.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerLeftRates_SplitterMoved);
            // 
            // m_PanelFEDAIFixingRate
            // 
            this.m_PanelFEDAIFixingRate.Controls.Add(this.m_dgvGridViewFEDAIFixingRate);
            this.m_PanelFEDAIFixingRate.Controls.Add(this.m_PanelTopContainerFEDAIFixing);
            this.m_PanelFEDAIFixingRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelFEDAIFixingRate.Location = new System.Drawing.Point(0, 0);
            this.m_PanelFEDAIFixingRate.Name = "m_PanelFEDAIFixingRate";
            this.m_PanelFEDAIFixingRate.Size = new System.Drawing.Size(466, 87);
            this.m_PanelFEDAIFixingRate.TabIndex = 4;
            // 
            // m_dgvGridViewFEDAIFixingRate
            // 
            this.m_dgvGridViewFEDAIFixingRate.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewFEDAIFixingRate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridViewFEDAIFixingRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewFEDAIFixingRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewFEDAIFixingRate.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewFEDAIFixingRate.Location = new System.Drawing.Point(0, 18);
            this.m_dgvGridViewFEDAIFixingRate.Name = "m_dgvGridViewFEDAIFixingRate";
            this.m_dgvGridViewFEDAIFixingRate.Size = new System.Drawing.Size(466, 69);
            this.m_dgvGridViewFEDAIFixingRate.TabIndex = 1;
            this.m_dgvGridViewFEDAIFixingRate.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewFEDAIFixingRate_CellPainting);
            this.m_dgvGridViewFEDAIFixingRate.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewFEDAIFixingRate_ColumnDisplayIndexChanged);
            this.m_dgvGridViewFEDAIFixingRate.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewFEDAIFixingRate_ColumnWidthChanged);
            // 
            // m_PanelTopContainerFEDAIFixing
            // 
            this.m_PanelTopContainerFEDAIFixing.Controls.Add(this.m_TableLayoutPanelFEDAIFixingRate);
            this.m_PanelTopContainerFEDAIFixing.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelTopContainerFEDAIFixing.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTopContainerFEDAIFixing.Name = "m_PanelTopContainerFEDAIFixing";
            this.m_PanelTopContainerFEDAIFixing.Size = new System.Drawing.Size(466, 18);
            this.m_PanelTopContainerFEDAIFixing.TabIndex = 3;
            // 
            // m_TableLayoutPanelFEDAIFixingRate
            // 
            this.m_TableLayoutPanelFEDAIFixingRate.BackColor = System.Drawing.Color.DarkSlateGray;
            this.m_TableLayoutPanelFEDAIFixingRate.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelFEDAIFixingRate.ColumnCount = 1;
            this.m_TableLayoutPanelFEDAIFixingRate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelFEDAIFixingRate.Controls.Add(this.m_LabelFEDAIFixingRateLUT, 0, 0);
            this.m_TableLayoutPanelFEDAIFixingRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelFEDAIFixingRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelFEDAIFixingRate.ForeColor = System.Drawing.Color.LightCyan;
            this.m_TableLayoutPanelFEDAIFixingRate.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelFEDAIFixingRate.Name = "m_TableLayoutPanelFEDAIFixingRate";
            this.m_TableLayoutPanelFEDAIFixingRate.RowCount = 1;
            this.m_TableLayoutPanelFEDAIFixingRate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelFEDAIFixingRate.Size = new System.Drawing.Size(466, 18);
            this.m_TableLayoutPanelFEDAIFixingRate.TabIndex = 1;
            // 
            // m_LabelFEDAIFixingRateLUT
            // 
            this.m_LabelFEDAIFixingRateLUT.AutoSize = true;
            this.m_LabelFEDAIFixingRateLUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelFEDAIFixingRateLUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFEDAIFixingRateLUT.Location = new System.Drawing.Point(4, 1);
            this.m_LabelFEDAIFixingRateLUT.Name = "m_LabelFEDAIFixingRateLUT";
            this.m_LabelFEDAIFixingRateLUT.Size = new System.Drawing.Size(458, 16);
            this.m_LabelFEDAIFixingRateLUT.TabIndex = 0;
            this.m_LabelFEDAIFixingRateLUT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_PanelIndicativeRate
            // 
            this.m_PanelIndicativeRate.Controls.Add(this.m_dgvGridViewIndicativeRate);
            this.m_PanelIndicativeRate.Controls.Add(this.m_PanelTopContainerIndicativeRate);
            this.m_PanelIndicativeRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelIndicativeRate.Location = new System.Drawing.Point(0, 0);
            this.m_PanelIndicativeRate.Name = "m_PanelIndicativeRate";
            this.m_PanelIndicativeRate.Size = new System.Drawing.Size(466, 88);
            this.m_PanelIndicativeRate.TabIndex = 5;
            // 
            // m_dgvGridViewIndicativeRate
            // 
            this.m_dgvGridViewIndicativeRate.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewIndicativeRate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvGridViewIndicativeRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewIndicativeRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewIndicativeRate.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewIndicativeRate.Location = new System.Drawing.Point(0, 18);
            this.m_dgvGridViewIndicativeRate.Name = "m_dgvGridViewIndicativeRate";
            this.m_dgvGridViewIndicativeRate.Size = new System.Drawing.Size(466, 70);
            this.m_dgvGridViewIndicativeRate.TabIndex = 5;
            this.m_dgvGridViewIndicativeRate.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewIndicativeRate_CellPainting);
            this.m_dgvGridViewIndicativeRate.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewIndicativeRate_ColumnDisplayIndexChanged);
            this.m_dgvGridViewIndicativeRate.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewIndicativeRate_ColumnWidthChanged);
            // 
            // m_PanelTopContainerIndicativeRate
            // 
            this.m_PanelTopContainerIndicativeRate.Controls.Add(this.m_TableLayoutPanelIndicativeRateLUT);
            this.m_PanelTopContainerIndicativeRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelTopContainerIndicativeRate.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTopContainerIndicativeRate.Name = "m_PanelTopContainerIndicativeRate";
            this.m_PanelTopContainerIndicativeRate.Size = new System.Drawing.Size(466, 18);
            this.m_PanelTopContainerIndicativeRate.TabIndex = 4;
            // 
            // m_TableLayoutPanelIndicativeRateLUT
            // 
            this.m_TableLayoutPanelIndicativeRateLUT.BackColor = System.Drawing.Color.DarkSlateGray;
            this.m_TableLayoutPanelIndicativeRateLUT.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelIndicativeRateLUT.ColumnCount = 1;
            this.m_TableLayoutPanelIndicativeRateLUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelIndicativeRateLUT.Controls.Add(this.m_LabelIndicativeRateLUT, 0, 0);
            this.m_TableLayoutPanelIndicativeRateLUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelIndicativeRateLUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelIndicativeRateLUT.ForeColor = System.Drawing.Color.LightCyan;
            this.m_TableLayoutPanelIndicativeRateLUT.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelIndicativeRateLUT.Name = "m_TableLayoutPanelIndicativeRateLUT";
            this.m_TableLayoutPanelIndicativeRateLUT.RowCount = 1;
            this.m_TableLayoutPanelIndicativeRateLUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelIndicativeRateLUT.Size = new System.Drawing.Size(466, 18);
            this.m_TableLayoutPanelIndicativeRateLUT.TabIndex = 2;
            // 
            // m_LabelIndicativeRateLUT
            // 
            this.m_LabelIndicativeRateLUT.AutoSize = true;
            this.m_LabelIndicativeRateLUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelIndicativeRateLUT.Location = new System.Drawing.Point(4, 1);
            this.m_LabelIndicativeRateLUT.Name = "m_LabelIndicativeRateLUT";
            this.m_LabelIndicativeRateLUT.Size = new System.Drawing.Size(458, 16);
            this.m_LabelIndicativeRateLUT.TabIndex = 0;
            this.m_LabelIndicativeRateLUT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_PanelVarRatesCalcUSD
            // 
            this.m_PanelVarRatesCalcUSD.Controls.Add(this.m_SplitContainerRightRates);
            this.m_PanelVarRatesCalcUSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelVarRatesCalcUSD.Location = new System.Drawing.Point(0, 0);
            this.m_PanelVarRatesCalcUSD.Name = "m_PanelVarRatesCalcUSD";
            this.m_PanelVarRatesCalcUSD.Size = new System.Drawing.Size(508, 179);
            this.m_PanelVarRatesCalcUSD.TabIndex = 2;
            // 
            // m_SplitContainerRightRates
            // 
            this.m_SplitContainerRightRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerRightRates.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerRightRates.Name = "m_SplitContainerRightRates";
            this.m_SplitContainerRightRates.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainerRightRates.Panel1
            // 
            this.m_SplitContainerRightRates.Panel1.Controls.Add(this.m_PanelVarRatesForUSD);
            // 
            // m_SplitContainerRightRates.Panel2
            // 
            this.m_SplitContainerRightRates.Panel2.Controls.Add(this.m_PanelCalculationOfNET);
            this.m_SplitContainerRightRates.Size = new System.Drawing.Size(508, 179);
            this.m_SplitContainerRightRates.SplitterDistance = 87;
            this.m_SplitContainerRightRates.TabIndex = 0;
            this.m_SplitContainerRightRates.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerRightRates_SplitterMoving);
            this.m_SplitContainerRightRates.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerRightRates_SplitterMoved);
            // 
            // m_PanelVarRatesForUSD
            // 
            this.m_PanelVarRatesForUSD.Controls.Add(this.m_dgvGridViewVarRateRate);
            this.m_PanelVarRatesForUSD.Controls.Add(this.m_PanelTopContainerVarRates);
            this.m_PanelVarRatesForUSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelVarRatesForUSD.Location = new System.Drawing.Point(0, 0);
            this.m_PanelVarRatesForUSD.Name = "m_PanelVarRatesForUSD";
            this.m_PanelVarRatesForUSD.Size = new System.Drawing.Size(508, 87);
            this.m_PanelVarRatesForUSD.TabIndex = 5;
            // 
            // m_dgvGridViewVarRateRate
            // 
            this.m_dgvGridViewVarRateRate.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewVarRateRate.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvGridViewVarRateRate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewVarRateRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewVarRateRate.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewVarRateRate.Location = new System.Drawing.Point(0, 18);
            this.m_dgvGridViewVarRateRate.Name = "m_dgvGridViewVarRateRate";
            this.m_dgvGridViewVarRateRate.Size = new System.Drawing.Size(508, 69);
            this.m_dgvGridViewVarRateRate.TabIndex = 5;
            this.m_dgvGridViewVarRateRate.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewVarRateRate_CellPainting);
            this.m_dgvGridViewVarRateRate.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewVarRateRate_ColumnDisplayIndexChanged);
            this.m_dgvGridViewVarRateRate.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewVarRateRate_ColumnWidthChanged);
            // 
            // m_PanelTopContainerVarRates
            // 
            this.m_PanelTopContainerVarRates.Controls.Add(this.m_TableLayoutPanelVaRRateLUT);
            this.m_PanelTopContainerVarRates.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelTopContainerVarRates.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTopContainerVarRates.Name = "m_PanelTopContainerVarRates";
            this.m_PanelTopContainerVarRates.Size = new System.Drawing.Size(508, 18);
            this.m_PanelTopContainerVarRates.TabIndex = 4;
            // 
            // m_TableLayoutPanelVaRRateLUT
            // 
            this.m_TableLayoutPanelVaRRateLUT.BackColor = System.Drawing.Color.DarkSlateGray;
            this.m_TableLayoutPanelVaRRateLUT.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelVaRRateLUT.ColumnCount = 1;
            this.m_TableLayoutPanelVaRRateLUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelVaRRateLUT.Controls.Add(this.m_LabelVaRRateLUT, 0, 0);
            this.m_TableLayoutPanelVaRRateLUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelVaRRateLUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelVaRRateLUT.ForeColor = System.Drawing.Color.LightCyan;
            this.m_TableLayoutPanelVaRRateLUT.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelVaRRateLUT.Name = "m_TableLayoutPanelVaRRateLUT";
            this.m_TableLayoutPanelVaRRateLUT.RowCount = 1;
            this.m_TableLayoutPanelVaRRateLUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelVaRRateLUT.Size = new System.Drawing.Size(508, 18);
            this.m_TableLayoutPanelVaRRateLUT.TabIndex = 2;
            // 
            // m_LabelVaRRateLUT
            // 
            this.m_LabelVaRRateLUT.AutoSize = true;
            this.m_LabelVaRRateLUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelVaRRateLUT.Location = new System.Drawing.Point(4, 1);
            this.m_LabelVaRRateLUT.Name = "m_LabelVaRRateLUT";
            this.m_LabelVaRRateLUT.Size = new System.Drawing.Size(500, 16);
            this.m_LabelVaRRateLUT.TabIndex = 0;
            this.m_LabelVaRRateLUT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_PanelCalculationOfNET
            // 
            this.m_PanelCalculationOfNET.Controls.Add(this.m_dgvGridViewCalculateUSD);
            this.m_PanelCalculationOfNET.Controls.Add(this.m_PanelTopContainerCalculateUSD);
            this.m_PanelCalculationOfNET.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelCalculationOfNET.Location = new System.Drawing.Point(0, 0);
            this.m_PanelCalculationOfNET.Name = "m_PanelCalculationOfNET";
            this.m_PanelCalculationOfNET.Size = new System.Drawing.Size(508, 88);
            this.m_PanelCalculationOfNET.TabIndex = 6;
            // 
            // m_dgvGridViewCalculateUSD
            // 
            this.m_dgvGridViewCalculateUSD.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridViewCalculateUSD.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.m_dgvGridViewCalculateUSD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewCalculateUSD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewCalculateUSD.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewCalculateUSD.Location = new System.Drawing.Point(0, 18);
            this.m_dgvGridViewCalculateUSD.Name = "m_dgvGridViewCalculateUSD";
            this.m_dgvGridViewCalculateUSD.Size = new System.Drawing.Size(508, 70);
            this.m_dgvGridViewCalculateUSD.TabIndex = 6;
            this.m_dgvGridViewCalculateUSD.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewCalculateUSD_CellPainting);
            this.m_dgvGridViewCalculateUSD.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewCalculateUSD_ColumnDisplayIndexChanged);
            this.m_dgvGridViewCalculateUSD.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewCalculateUSD_ColumnWidthChanged);
            // 
            // m_PanelTopContainerCalculateUSD
            // 
            this.m_PanelTopContainerCalculateUSD.Controls.Add(this.m_TableLayoutPanelCalculationForUSDLUT);
            this.m_PanelTopContainerCalculateUSD.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelTopContainerCalculateUSD.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTopContainerCalculateUSD.Name = "m_PanelTopContainerCalculateUSD";
            this.m_PanelTopContainerCalculateUSD.Size = new System.Drawing.Size(508, 18);
            this.m_PanelTopContainerCalculateUSD.TabIndex = 5;
            // 
            // m_TableLayoutPanelCalculationForUSDLUT
            // 
            this.m_TableLayoutPanelCalculationForUSDLUT.BackColor = System.Drawing.Color.DarkSlateGray;
            this.m_TableLayoutPanelCalculationForUSDLUT.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelCalculationForUSDLUT.ColumnCount = 1;
            this.m_TableLayoutPanelCalculationForUSDLUT.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelCalculationForUSDLUT.Controls.Add(this.m_LabelCalculationForUSDLUT, 0, 0);
            this.m_TableLayoutPanelCalculationForUSDLUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelCalculationForUSDLUT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanelCalculationForUSDLUT.ForeColor = System.Drawing.Color.LightCyan;
            this.m_TableLayoutPanelCalculationForUSDLUT.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelCalculationForUSDLUT.Name = "m_TableLayoutPanelCalculationForUSDLUT";
            this.m_TableLayoutPanelCalculationForUSDLUT.RowCount = 1;
            this.m_TableLayoutPanelCalculationForUSDLUT.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelCalculationForUSDLUT.Size = new System.Drawing.Size(508, 18);
            this.m_TableLayoutPanelCalculationForUSDLUT.TabIndex = 3;
            // 
            // m_LabelCalculationForUSDLUT
            // 
            this.m_LabelCalculationForUSDLUT.AutoSize = true;
            this.m_LabelCalculationForUSDLUT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCalculationForUSDLUT.Location = new System.Drawing.Point(4, 1);
            this.m_LabelCalculationForUSDLUT.Name = "m_LabelCalculationForUSDLUT";
            this.m_LabelCalculationForUSDLUT.Size = new System.Drawing.Size(500, 16);
            this.m_LabelCalculationForUSDLUT.TabIndex = 0;
            this.m_LabelCalculationForUSDLUT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_DTPSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxSelectedDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(978, 33);
            this.m_PanelHeader.TabIndex = 2;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(391, 3);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 25);
            this.m_BtnApply.TabIndex = 39;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(265, 6);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 20);
            this.m_DTPSelectDate.TabIndex = 38;
            // 
            // m_TPBtnSelectDate
            // 
            this.m_TPBtnSelectDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnSelectDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnSelectDate.Location = new System.Drawing.Point(615, 10);
            this.m_TPBtnSelectDate.Name = "m_TPBtnSelectDate";
            this.m_TPBtnSelectDate.Size = new System.Drawing.Size(21, 17);
            this.m_TPBtnSelectDate.TabIndex = 35;
            this.m_TPBtnSelectDate.UseVisualStyleBackColor = true;
            this.m_TPBtnSelectDate.Visible = false;
            this.m_TPBtnSelectDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_TPTextBoxSelectedDate
            // 
            this.m_TPTextBoxSelectedDate.BackColor = System.Drawing.Color.White;
            this.m_TPTextBoxSelectedDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxSelectedDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxSelectedDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxSelectedDate.Location = new System.Drawing.Point(549, 8);
            this.m_TPTextBoxSelectedDate.Name = "m_TPTextBoxSelectedDate";
            this.m_TPTextBoxSelectedDate.ReadOnly = true;
            this.m_TPTextBoxSelectedDate.Size = new System.Drawing.Size(65, 21);
            this.m_TPTextBoxSelectedDate.TabIndex = 37;
            this.m_TPTextBoxSelectedDate.Visible = false;
            // 
            // m_LabelSelectDate
            // 
            this.m_LabelSelectDate.AutoSize = true;
            this.m_LabelSelectDate.Location = new System.Drawing.Point(196, 10);
            this.m_LabelSelectDate.Name = "m_LabelSelectDate";
            this.m_LabelSelectDate.Size = new System.Drawing.Size(63, 13);
            this.m_LabelSelectDate.TabIndex = 36;
            this.m_LabelSelectDate.Text = "Select Date";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(127, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(62, 21);
            this.m_TPComboBoxExchange.TabIndex = 27;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(69, 10);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 26;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(32, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 24);
            this.m_btnZoomOut.TabIndex = 25;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 24);
            this.m_btnZoomIn.TabIndex = 24;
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
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Enabled = false;
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Visible = false;
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // CFrmFEDAIReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 386);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmFEDAIReport";
            this.Text = "FOREX - FEDAI Report";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CFrmFEDAIReport_MouseClick);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmFEDAIReport_FormClosed);
            this.Load += new System.EventHandler(this.CFrmFEDAIReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFEDAIReport_KeyDown);
            this.MaximumSizeChanged += new System.EventHandler(this.CFrmFEDAIReport_MaximumSizeChanged);
            this.MaximizedBoundsChanged += new System.EventHandler(this.CFrmFEDAIReport_MaximizedBoundsChanged);
            this.MaximizeWindowEvent += new frmUIBase.MaximizeWindow(this.CFrmFEDAIReport_MaximizeWindowEvent);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_SplitContainerMiddleGrids.Panel1.ResumeLayout(false);
            this.m_SplitContainerMiddleGrids.Panel2.ResumeLayout(false);
            this.m_SplitContainerMiddleGrids.ResumeLayout(false);
            this.m_PanelTopContainer.ResumeLayout(false);
            this.m_SplitContainerTopGrids.Panel1.ResumeLayout(false);
            this.m_SplitContainerTopGrids.Panel2.ResumeLayout(false);
            this.m_SplitContainerTopGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewAvgATMVol)).EndInit();
            this.m_PanelAvgATMValue.ResumeLayout(false);
            this.m_TableLayoutPanelAvgATMValue.ResumeLayout(false);
            this.m_TableLayoutPanelAvgATMValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewMidATMVol)).EndInit();
            this.m_PanelGridViews.ResumeLayout(false);
            this.m_SplitContainerGrids.Panel1.ResumeLayout(false);
            this.m_SplitContainerGrids.Panel2.ResumeLayout(false);
            this.m_SplitContainerGrids.ResumeLayout(false);
            this.m_PanelFEDAIFixingInicativeRates.ResumeLayout(false);
            this.m_SplitContainerLeftRates.Panel1.ResumeLayout(false);
            this.m_SplitContainerLeftRates.Panel2.ResumeLayout(false);
            this.m_SplitContainerLeftRates.ResumeLayout(false);
            this.m_PanelFEDAIFixingRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewFEDAIFixingRate)).EndInit();
            this.m_PanelTopContainerFEDAIFixing.ResumeLayout(false);
            this.m_TableLayoutPanelFEDAIFixingRate.ResumeLayout(false);
            this.m_TableLayoutPanelFEDAIFixingRate.PerformLayout();
            this.m_PanelIndicativeRate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewIndicativeRate)).EndInit();
            this.m_PanelTopContainerIndicativeRate.ResumeLayout(false);
            this.m_TableLayoutPanelIndicativeRateLUT.ResumeLayout(false);
            this.m_TableLayoutPanelIndicativeRateLUT.PerformLayout();
            this.m_PanelVarRatesCalcUSD.ResumeLayout(false);
            this.m_SplitContainerRightRates.Panel1.ResumeLayout(false);
            this.m_SplitContainerRightRates.Panel2.ResumeLayout(false);
            this.m_SplitContainerRightRates.ResumeLayout(false);
            this.m_PanelVarRatesForUSD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewVarRateRate)).EndInit();
            this.m_PanelTopContainerVarRates.ResumeLayout(false);
            this.m_TableLayoutPanelVaRRateLUT.ResumeLayout(false);
            this.m_TableLayoutPanelVaRRateLUT.PerformLayout();
            this.m_PanelCalculationOfNET.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewCalculateUSD)).EndInit();
            this.m_PanelTopContainerCalculateUSD.ResumeLayout(false);
            this.m_TableLayoutPanelCalculationForUSDLUT.ResumeLayout(false);
            this.m_TableLayoutPanelCalculationForUSDLUT.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
