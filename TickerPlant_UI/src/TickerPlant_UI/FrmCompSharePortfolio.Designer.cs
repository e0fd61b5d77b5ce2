using System;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// The designer code of the composite share portfolio window, moved unchanged out of TickerPlant_UI/FrmCompSharePortfolio.PortfolioHandlersRepeat.cs
    /// (its "Designer Code" region). That file is another version of the window and stays out of the build; this code
    /// creates the controls TickerPlant_UI/FrmCompSharePortfolio.cs declares and wires the handlers of the pieces that are built.
    /// </summary>
    public partial class FrmCompSharePortfolio
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCompSharePortfolio));
            this.m_GroupBoxPortfolioSearch = new System.Windows.Forms.GroupBox();
            this.m_ListViewPortfolio = new CListViewControl();
            this.m_PanelCustomIndex = new System.Windows.Forms.Panel();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_TxtBoxGroupSeries = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_BtnPortFolioSearch = new FennoRel.CTickerPlantButton();
            this.m_ComboExchange = new FennoRel.CTickerPlantComboBox();
            this.m_TxtBoxSymbol = new System.Windows.Forms.TextBox();
            this.m_ComboIndex = new FennoRel.CTickerPlantComboBox();
            this.m_LabelGroup = new System.Windows.Forms.Label();
            this.m_LabelIndex = new System.Windows.Forms.Label();
            this.m_LabelSector = new System.Windows.Forms.Label();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_ComboSector = new FennoRel.CTickerPlantComboBox();
            this.m_ChkStartsWith = new System.Windows.Forms.CheckBox();
            this.m_GroupBoxCreate = new System.Windows.Forms.GroupBox();
            this.m_ChkBoxAllowUserInpuMCap = new System.Windows.Forms.CheckBox();
            this.m_picBoxLoading = new System.Windows.Forms.PictureBox();
            this.m_TxtBoxBaseCapMkt = new System.Windows.Forms.TextBox();
            this.m_ComboBoxMCapOn = new FennoRel.CTickerPlantComboBox();
            this.m_LabelBaseCapMkt = new System.Windows.Forms.Label();
            this.m_LabelMCapOn = new System.Windows.Forms.Label();
            this.m_TxtBoxProfileName = new FennoRel.CTickerPlantTextBoxAlphabet();
            this.m_ComboBoxTargetExchange = new FennoRel.CTickerPlantComboBox();
            this.m_dtBaseDate = new System.Windows.Forms.DateTimePicker();
            this.m_LabelTargetExchange = new System.Windows.Forms.Label();
            this.m_BtnProfileRemove = new FennoRel.CTickerPlantButton();
            this.m_LabelBaseDate = new System.Windows.Forms.Label();
            this.m_ComboProfile = new FennoRel.CTickerPlantComboBox();
            this.m_LabelProfile = new System.Windows.Forms.Label();
            this.m_TxtBoxBaseIdx = new System.Windows.Forms.TextBox();
            this.m_LabelBaseIdx = new System.Windows.Forms.Label();
            this.m_GroupBoxResults = new System.Windows.Forms.GroupBox();
            this.m_LblRecordsValue = new System.Windows.Forms.Label();
            this.m_butMarketWatchPortfolio = new FennoRel.CTickerPlantButton();
            this.m_BtnAddAll = new FennoRel.CTickerPlantButton();
            this.m_BtnRemoveAll = new FennoRel.CTickerPlantButton();
            this.m_ListViewCreatePortfolio = new CListViewControl();
            this.m_BtnSave = new FennoRel.CTickerPlantButton();
            this.m_BtnAdd = new FennoRel.CTickerPlantButton();
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_BtnRemove = new FennoRel.CTickerPlantButton();
            this.m_PortfoliotoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_GroupBoxPortfolioSearch.SuspendLayout();
            this.m_PanelCustomIndex.SuspendLayout();
            this.m_GroupBoxCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBoxLoading)).BeginInit();
            this.m_GroupBoxResults.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxPortfolioSearch
            // 
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_ListViewPortfolio);
            this.m_GroupBoxPortfolioSearch.Controls.Add(this.m_PanelCustomIndex);
            this.m_GroupBoxPortfolioSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxPortfolioSearch.Location = new System.Drawing.Point(3, 74);
            this.m_GroupBoxPortfolioSearch.Margin = new System.Windows.Forms.Padding(5);
            this.m_GroupBoxPortfolioSearch.Name = "m_GroupBoxPortfolioSearch";
            this.m_GroupBoxPortfolioSearch.Size = new System.Drawing.Size(677, 214);
            this.m_GroupBoxPortfolioSearch.TabIndex = 5;
            this.m_GroupBoxPortfolioSearch.TabStop = false;
            this.m_GroupBoxPortfolioSearch.Text = "Portfolio Search";
            this.m_GroupBoxPortfolioSearch.UseCompatibleTextRendering = true;
            // 
            // m_ListViewPortfolio
            // 
            this.m_ListViewPortfolio.AllowColumnReorder = true;
            this.m_ListViewPortfolio.AllowDrop = true;
            this.m_ListViewPortfolio.AllowReorder = false;
            this.m_ListViewPortfolio.AllowRowReorder = false;
            this.m_ListViewPortfolio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_ListViewPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewPortfolio.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewPortfolio.FullRowSelect = true;
            this.m_ListViewPortfolio.GridLines = true;
            this.m_ListViewPortfolio.Location = new System.Drawing.Point(7, 79);
            this.m_ListViewPortfolio.MultiSelect = false;
            this.m_ListViewPortfolio.Name = "m_ListViewPortfolio";
            this.m_ListViewPortfolio.Size = new System.Drawing.Size(670, 134);
            this.m_ListViewPortfolio.SortedColumn = -1;
            this.m_ListViewPortfolio.TabIndex = 18;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ListViewPortfolio, "Searched profile");
            this.m_ListViewPortfolio.UseCompatibleStateImageBehavior = false;
            this.m_ListViewPortfolio.View = System.Windows.Forms.View.Details;
            this.m_ListViewPortfolio.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewPortfolio_MouseDoubleClick);
            this.m_ListViewPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewPortfolio_MouseClick);
            this.m_ListViewPortfolio.SelectedIndexChanged += new System.EventHandler(this.m_ListViewPortfolio_SelectedIndexChanged);
            this.m_ListViewPortfolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListViewPortfolio_KeyDown);
            // 
            // m_PanelCustomIndex
            // 
            this.m_PanelCustomIndex.Controls.Add(this.m_LabelExchange);
            this.m_PanelCustomIndex.Controls.Add(this.m_TxtBoxGroupSeries);
            this.m_PanelCustomIndex.Controls.Add(this.m_BtnPortFolioSearch);
            this.m_PanelCustomIndex.Controls.Add(this.m_ComboExchange);
            this.m_PanelCustomIndex.Controls.Add(this.m_TxtBoxSymbol);
            this.m_PanelCustomIndex.Controls.Add(this.m_ComboIndex);
            this.m_PanelCustomIndex.Controls.Add(this.m_LabelGroup);
            this.m_PanelCustomIndex.Controls.Add(this.m_LabelIndex);
            this.m_PanelCustomIndex.Controls.Add(this.m_LabelSector);
            this.m_PanelCustomIndex.Controls.Add(this.m_LabelSymbol);
            this.m_PanelCustomIndex.Controls.Add(this.m_ComboSector);
            this.m_PanelCustomIndex.Location = new System.Drawing.Point(5, 13);
            this.m_PanelCustomIndex.Name = "m_PanelCustomIndex";
            this.m_PanelCustomIndex.Size = new System.Drawing.Size(672, 61);
            this.m_PanelCustomIndex.TabIndex = 27;
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(19, 8);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(58, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exchange:";
            // 
            // m_TxtBoxGroupSeries
            // 
            this.m_TxtBoxGroupSeries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxGroupSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxGroupSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxGroupSeries.Location = new System.Drawing.Point(276, 32);
            this.m_TxtBoxGroupSeries.MaxLength = 3;
            this.m_TxtBoxGroupSeries.Name = "m_TxtBoxGroupSeries";
            this.m_TxtBoxGroupSeries.Size = new System.Drawing.Size(110, 21);
            this.m_TxtBoxGroupSeries.TabIndex = 14;
            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxGroupSeries, "Group/Series");
            this.m_TxtBoxGroupSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxGroupSeries_KeyDown);
            this.m_TxtBoxGroupSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxGroupSeries_KeyPress);
            // 
            // m_BtnPortFolioSearch
            // 
            this.m_BtnPortFolioSearch.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnPortFolioSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPortFolioSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnPortFolioSearch.Location = new System.Drawing.Point(434, 29);
            this.m_BtnPortFolioSearch.Name = "m_BtnPortFolioSearch";
            this.m_BtnPortFolioSearch.Size = new System.Drawing.Size(66, 25);
            this.m_BtnPortFolioSearch.TabIndex = 17;
            this.m_BtnPortFolioSearch.Text = "S&earch";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnPortFolioSearch, "Search");
            this.m_BtnPortFolioSearch.UseVisualStyleBackColor = false;
            this.m_BtnPortFolioSearch.Click += new System.EventHandler(this.m_BtnPortFolioSearch_Click);
            // 
            // m_ComboExchange
            // 
            this.m_ComboExchange.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ComboExchange.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboExchange.FormattingEnabled = true;
            this.m_ComboExchange.IntegralHeight = false;
            this.m_ComboExchange.Location = new System.Drawing.Point(85, 4);
            this.m_ComboExchange.MaxDropDownItems = 25;
            this.m_ComboExchange.MaxLength = 25;
            this.m_ComboExchange.Name = "m_ComboExchange";
            this.m_ComboExchange.Size = new System.Drawing.Size(90, 21);
            this.m_ComboExchange.Sorted = true;
            this.m_ComboExchange.TabIndex = 5;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboExchange, "Exchange");
            this.m_ComboExchange.SelectedIndexChanged += new System.EventHandler(this.m_ComboExchange_SelectedIndexChanged);
            // 
            // m_TxtBoxSymbol
            // 
            this.m_TxtBoxSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSymbol.Location = new System.Drawing.Point(84, 31);
            this.m_TxtBoxSymbol.Name = "m_TxtBoxSymbol";
            this.m_TxtBoxSymbol.Size = new System.Drawing.Size(90, 21);
            this.m_TxtBoxSymbol.TabIndex = 13;
            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxSymbol, "Symbol");
            this.m_TxtBoxSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxSymbol_KeyDown);
            this.m_TxtBoxSymbol.Leave += new System.EventHandler(this.m_TxtBoxSymbol_Leave);
            this.m_TxtBoxSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxSymbol_KeyPress);
            // 
            // m_ComboIndex
            // 
            this.m_ComboIndex.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ComboIndex.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboIndex.Enabled = false;
            this.m_ComboIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboIndex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboIndex.FormattingEnabled = true;
            this.m_ComboIndex.Location = new System.Drawing.Point(275, 4);
            this.m_ComboIndex.MaxLength = 25;
            this.m_ComboIndex.Name = "m_ComboIndex";
            this.m_ComboIndex.Size = new System.Drawing.Size(110, 21);
            this.m_ComboIndex.TabIndex = 10;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboIndex, "Index");
            this.m_ComboIndex.SelectedIndexChanged += new System.EventHandler(this.m_ComboIndex_SelectedIndexChanged);
            this.m_ComboIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboIndex_KeyDown);
            // 
            // m_LabelGroup
            // 
            this.m_LabelGroup.AutoSize = true;
            this.m_LabelGroup.Location = new System.Drawing.Point(201, 36);
            this.m_LabelGroup.Name = "m_LabelGroup";
            this.m_LabelGroup.Size = new System.Drawing.Size(73, 13);
            this.m_LabelGroup.TabIndex = 4;
            this.m_LabelGroup.Text = "Group/Series:";
            // 
            // m_LabelIndex
            // 
            this.m_LabelIndex.AutoSize = true;
            this.m_LabelIndex.Location = new System.Drawing.Point(233, 8);
            this.m_LabelIndex.Name = "m_LabelIndex";
            this.m_LabelIndex.Size = new System.Drawing.Size(39, 13);
            this.m_LabelIndex.TabIndex = 13;
            this.m_LabelIndex.Text = "Index:";
            // 
            // m_LabelSector
            // 
            this.m_LabelSector.AutoSize = true;
            this.m_LabelSector.Location = new System.Drawing.Point(391, 9);
            this.m_LabelSector.Name = "m_LabelSector";
            this.m_LabelSector.Size = new System.Drawing.Size(42, 13);
            this.m_LabelSector.TabIndex = 14;
            this.m_LabelSector.Text = "Sector:";
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Location = new System.Drawing.Point(32, 35);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(45, 13);
            this.m_LabelSymbol.TabIndex = 1;
            this.m_LabelSymbol.Text = "Symbol:";
            // 
            // m_ComboSector
            // 
            this.m_ComboSector.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ComboSector.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboSector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSector.Enabled = false;
            this.m_ComboSector.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboSector.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSector.FormattingEnabled = true;
            this.m_ComboSector.Location = new System.Drawing.Point(433, 4);
            this.m_ComboSector.MaxLength = 25;
            this.m_ComboSector.Name = "m_ComboSector";
            this.m_ComboSector.Size = new System.Drawing.Size(155, 21);
            this.m_ComboSector.TabIndex = 11;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboSector, "Sector");
            this.m_ComboSector.SelectedIndexChanged += new System.EventHandler(this.m_ComboSector_SelectedIndexChanged);
            this.m_ComboSector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboSector_KeyDown);
            // 
            // m_ChkStartsWith
            // 
            this.m_ChkStartsWith.AutoSize = true;
            this.m_ChkStartsWith.Checked = true;
            this.m_ChkStartsWith.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkStartsWith.Location = new System.Drawing.Point(6, 74);
            this.m_ChkStartsWith.Name = "m_ChkStartsWith";
            this.m_ChkStartsWith.Size = new System.Drawing.Size(87, 17);
            this.m_ChkStartsWith.TabIndex = 12;
            this.m_ChkStartsWith.Text = "Start Symbol";
            this.m_ChkStartsWith.UseVisualStyleBackColor = true;
            this.m_ChkStartsWith.Visible = false;
            // 
            // m_GroupBoxCreate
            // 
            this.m_GroupBoxCreate.Controls.Add(this.m_ChkBoxAllowUserInpuMCap);
            this.m_GroupBoxCreate.Controls.Add(this.m_picBoxLoading);
            this.m_GroupBoxCreate.Controls.Add(this.m_TxtBoxBaseCapMkt);
            this.m_GroupBoxCreate.Controls.Add(this.m_ComboBoxMCapOn);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelBaseCapMkt);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelMCapOn);
            this.m_GroupBoxCreate.Controls.Add(this.m_TxtBoxProfileName);
            this.m_GroupBoxCreate.Controls.Add(this.m_ComboBoxTargetExchange);
            this.m_GroupBoxCreate.Controls.Add(this.m_dtBaseDate);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelTargetExchange);
            this.m_GroupBoxCreate.Controls.Add(this.m_BtnProfileRemove);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelBaseDate);
            this.m_GroupBoxCreate.Controls.Add(this.m_ComboProfile);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelProfile);
            this.m_GroupBoxCreate.Controls.Add(this.m_TxtBoxBaseIdx);
            this.m_GroupBoxCreate.Controls.Add(this.m_LabelBaseIdx);
            this.m_GroupBoxCreate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxCreate.Location = new System.Drawing.Point(3, 0);
            this.m_GroupBoxCreate.Margin = new System.Windows.Forms.Padding(5);
            this.m_GroupBoxCreate.Name = "m_GroupBoxCreate";
            this.m_GroupBoxCreate.Size = new System.Drawing.Size(677, 73);
            this.m_GroupBoxCreate.TabIndex = 1;
            this.m_GroupBoxCreate.TabStop = false;
            this.m_GroupBoxCreate.Text = "Create";
            // 
            // m_ChkBoxAllowUserInpuMCap
            // 
            this.m_ChkBoxAllowUserInpuMCap.AutoSize = true;
            this.m_ChkBoxAllowUserInpuMCap.Location = new System.Drawing.Point(225, 47);
            this.m_ChkBoxAllowUserInpuMCap.Name = "m_ChkBoxAllowUserInpuMCap";
            this.m_ChkBoxAllowUserInpuMCap.Size = new System.Drawing.Size(72, 17);
            this.m_ChkBoxAllowUserInpuMCap.TabIndex = 36;
            this.m_ChkBoxAllowUserInpuMCap.Text = "Allow Edit";
            this.m_ChkBoxAllowUserInpuMCap.UseVisualStyleBackColor = true;
            this.m_ChkBoxAllowUserInpuMCap.CheckedChanged += new System.EventHandler(this.m_ChkBoxAllowUserInpuMCap_CheckedChanged);
            // 
            // m_picBoxLoading
            // 
            this.m_picBoxLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picBoxLoading.ErrorImage = ((System.Drawing.Image)(resources.GetObject("m_picBoxLoading.ErrorImage")));
            this.m_picBoxLoading.Image = global::TickerPlant_UI.Properties.Resources.loading;
            this.m_picBoxLoading.InitialImage = ((System.Drawing.Image)(resources.GetObject("m_picBoxLoading.InitialImage")));
            this.m_picBoxLoading.Location = new System.Drawing.Point(649, 46);
            this.m_picBoxLoading.Name = "m_picBoxLoading";
            this.m_picBoxLoading.Size = new System.Drawing.Size(16, 16);
            this.m_picBoxLoading.TabIndex = 35;
            this.m_picBoxLoading.TabStop = false;
            // 
            // m_TxtBoxBaseCapMkt
            // 
            this.m_TxtBoxBaseCapMkt.Location = new System.Drawing.Point(103, 44);
            this.m_TxtBoxBaseCapMkt.MaxLength = 17;
            this.m_TxtBoxBaseCapMkt.Name = "m_TxtBoxBaseCapMkt";
            this.m_TxtBoxBaseCapMkt.Size = new System.Drawing.Size(118, 21);
            this.m_TxtBoxBaseCapMkt.TabIndex = 31;
            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxBaseCapMkt, "Base Market Capital");
            this.m_TxtBoxBaseCapMkt.TextChanged += new System.EventHandler(this.m_TxtBoxBaseCapMkt_TextChanged);
            this.m_TxtBoxBaseCapMkt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxBaseCapMkt_KeyPress);
            // 
            // m_ComboBoxMCapOn
            // 
            this.m_ComboBoxMCapOn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboBoxMCapOn.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboBoxMCapOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMCapOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxMCapOn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxMCapOn.FormattingEnabled = true;
            this.m_ComboBoxMCapOn.Location = new System.Drawing.Point(537, 16);
            this.m_ComboBoxMCapOn.MaxLength = 25;
            this.m_ComboBoxMCapOn.Name = "m_ComboBoxMCapOn";
            this.m_ComboBoxMCapOn.Size = new System.Drawing.Size(112, 21);
            this.m_ComboBoxMCapOn.TabIndex = 34;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboBoxMCapOn, "Market Capital On");
            this.m_ComboBoxMCapOn.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxMCapOn_SelectedIndexChanged);
            // 
            // m_LabelBaseCapMkt
            // 
            this.m_LabelBaseCapMkt.AutoSize = true;
            this.m_LabelBaseCapMkt.Location = new System.Drawing.Point(1, 46);
            this.m_LabelBaseCapMkt.Name = "m_LabelBaseCapMkt";
            this.m_LabelBaseCapMkt.Size = new System.Drawing.Size(106, 13);
            this.m_LabelBaseCapMkt.TabIndex = 30;
            this.m_LabelBaseCapMkt.Text = "Base M. Cap(in Mln):\r\n";
            // 
            // m_LabelMCapOn
            // 
            this.m_LabelMCapOn.AutoSize = true;
            this.m_LabelMCapOn.Location = new System.Drawing.Point(477, 19);
            this.m_LabelMCapOn.Name = "m_LabelMCapOn";
            this.m_LabelMCapOn.Size = new System.Drawing.Size(62, 13);
            this.m_LabelMCapOn.TabIndex = 33;
            this.m_LabelMCapOn.Text = "M. Cap On:";
            // 
            // m_TxtBoxProfileName
            // 
            this.m_TxtBoxProfileName.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxProfileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxProfileName.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.m_TxtBoxProfileName.Enabled = false;
            this.m_TxtBoxProfileName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxProfileName.Location = new System.Drawing.Point(104, 15);
            this.m_TxtBoxProfileName.Name = "m_TxtBoxProfileName";
            this.m_TxtBoxProfileName.ReadOnly = true;
            this.m_TxtBoxProfileName.Size = new System.Drawing.Size(100, 21);
            this.m_TxtBoxProfileName.TabIndex = 6;
            this.m_TxtBoxProfileName.Text = "Default";
            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxProfileName, "Portfolio");
            this.m_TxtBoxProfileName.Visible = false;
            // 
            // m_ComboBoxTargetExchange
            // 
            this.m_ComboBoxTargetExchange.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboBoxTargetExchange.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboBoxTargetExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxTargetExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxTargetExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxTargetExchange.FormattingEnabled = true;
            this.m_ComboBoxTargetExchange.Location = new System.Drawing.Point(396, 17);
            this.m_ComboBoxTargetExchange.MaxLength = 25;
            this.m_ComboBoxTargetExchange.Name = "m_ComboBoxTargetExchange";
            this.m_ComboBoxTargetExchange.Size = new System.Drawing.Size(70, 21);
            this.m_ComboBoxTargetExchange.TabIndex = 30;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboBoxTargetExchange, "Target Exchange");
            this.m_ComboBoxTargetExchange.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxTargetExchange_SelectedIndexChanged);
            // 
            // m_dtBaseDate
            // 
            this.m_dtBaseDate.CustomFormat = "dd MMM yyyy";
            this.m_dtBaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtBaseDate.Location = new System.Drawing.Point(537, 44);
            this.m_dtBaseDate.MaxDate = new System.DateTime(2013, 1, 30, 0, 0, 0, 0);
            this.m_dtBaseDate.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.m_dtBaseDate.Name = "m_dtBaseDate";
            this.m_dtBaseDate.Size = new System.Drawing.Size(100, 21);
            this.m_dtBaseDate.TabIndex = 29;
            this.m_PortfoliotoolTip.SetToolTip(this.m_dtBaseDate, "Base Index Date");
            this.m_dtBaseDate.Value = new System.DateTime(2013, 1, 30, 0, 0, 0, 0);
            this.m_dtBaseDate.ValueChanged += new System.EventHandler(this.m_dtBaseDate_ValueChanged);
            // 
            // m_LabelTargetExchange
            // 
            this.m_LabelTargetExchange.AutoSize = true;
            this.m_LabelTargetExchange.Location = new System.Drawing.Point(303, 19);
            this.m_LabelTargetExchange.Name = "m_LabelTargetExchange";
            this.m_LabelTargetExchange.Size = new System.Drawing.Size(93, 13);
            this.m_LabelTargetExchange.TabIndex = 29;
            this.m_LabelTargetExchange.Text = "Target Exchange:";
            // 
            // m_BtnProfileRemove
            // 
            this.m_BtnProfileRemove.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnProfileRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnProfileRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnProfileRemove.Location = new System.Drawing.Point(230, 15);
            this.m_BtnProfileRemove.Name = "m_BtnProfileRemove";
            this.m_BtnProfileRemove.Size = new System.Drawing.Size(66, 25);
            this.m_BtnProfileRemove.TabIndex = 3;
            this.m_BtnProfileRemove.Text = "&Remove";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnProfileRemove, "Remove");
            this.m_BtnProfileRemove.UseVisualStyleBackColor = false;
            this.m_BtnProfileRemove.Click += new System.EventHandler(this.m_BtnProfileRemove_Click);
            // 
            // m_LabelBaseDate
            // 
            this.m_LabelBaseDate.AutoSize = true;
            this.m_LabelBaseDate.Location = new System.Drawing.Point(478, 48);
            this.m_LabelBaseDate.Name = "m_LabelBaseDate";
            this.m_LabelBaseDate.Size = new System.Drawing.Size(60, 13);
            this.m_LabelBaseDate.TabIndex = 28;
            this.m_LabelBaseDate.Text = "Base Date:";
            // 
            // m_ComboProfile
            // 
            this.m_ComboProfile.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.m_ComboProfile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboProfile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboProfile.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboProfile.FormattingEnabled = true;
            this.m_ComboProfile.Items.AddRange(new object[] {
            "NEW",
            "NEW"});
            this.m_ComboProfile.Location = new System.Drawing.Point(103, 16);
            this.m_ComboProfile.MaxDropDownItems = 11;
            this.m_ComboProfile.MaxLength = 15;
            this.m_ComboProfile.Name = "m_ComboProfile";
            this.m_ComboProfile.Size = new System.Drawing.Size(122, 21);
            this.m_ComboProfile.TabIndex = 2;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ComboProfile, "Portfolio");
            this.m_ComboProfile.SelectedIndexChanged += new System.EventHandler(this.m_ComboProfile_SelectedIndexChanged);
            this.m_ComboProfile.Leave += new System.EventHandler(this.m_ComboProfile_Leave);
            this.m_ComboProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboProfile_KeyPress);
            this.m_ComboProfile.TextUpdate += new System.EventHandler(this.m_ComboProfile_TextUpdate);
            this.m_ComboProfile.TextChanged += new System.EventHandler(this.m_ComboProfile_TextChanged);
            // 
            // m_LabelProfile
            // 
            this.m_LabelProfile.AutoSize = true;
            this.m_LabelProfile.Location = new System.Drawing.Point(25, 19);
            this.m_LabelProfile.Name = "m_LabelProfile";
            this.m_LabelProfile.Size = new System.Drawing.Size(69, 13);
            this.m_LabelProfile.TabIndex = 0;
            this.m_LabelProfile.Text = "Index Name:";
            // 
            // m_TxtBoxBaseIdx
            // 
            this.m_TxtBoxBaseIdx.Location = new System.Drawing.Point(396, 45);
            this.m_TxtBoxBaseIdx.MaxLength = 8;
            this.m_TxtBoxBaseIdx.Name = "m_TxtBoxBaseIdx";
            this.m_TxtBoxBaseIdx.Size = new System.Drawing.Size(70, 21);
            this.m_TxtBoxBaseIdx.TabIndex = 27;
            this.m_PortfoliotoolTip.SetToolTip(this.m_TxtBoxBaseIdx, "Base Index Value");
            this.m_TxtBoxBaseIdx.TextChanged += new System.EventHandler(this.m_TxtBoxBaseIdx_TextChanged);
            this.m_TxtBoxBaseIdx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxBaseIdx_KeyPress);
            // 
            // m_LabelBaseIdx
            // 
            this.m_LabelBaseIdx.AutoSize = true;
            this.m_LabelBaseIdx.Location = new System.Drawing.Point(303, 49);
            this.m_LabelBaseIdx.Name = "m_LabelBaseIdx";
            this.m_LabelBaseIdx.Size = new System.Drawing.Size(94, 13);
            this.m_LabelBaseIdx.TabIndex = 26;
            this.m_LabelBaseIdx.Text = "Base Index Value:";
            // 
            // m_GroupBoxResults
            // 
            this.m_GroupBoxResults.Controls.Add(this.m_LblRecordsValue);
            this.m_GroupBoxResults.Controls.Add(this.m_butMarketWatchPortfolio);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnAddAll);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnRemoveAll);
            this.m_GroupBoxResults.Controls.Add(this.m_ListViewCreatePortfolio);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnSave);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnAdd);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnClose);
            this.m_GroupBoxResults.Controls.Add(this.m_BtnRemove);
            this.m_GroupBoxResults.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxResults.Location = new System.Drawing.Point(3, 288);
            this.m_GroupBoxResults.Margin = new System.Windows.Forms.Padding(5);
            this.m_GroupBoxResults.Name = "m_GroupBoxResults";
            this.m_GroupBoxResults.Size = new System.Drawing.Size(677, 240);
            this.m_GroupBoxResults.TabIndex = 17;
            this.m_GroupBoxResults.TabStop = false;
            this.m_GroupBoxResults.Text = "Portfolio Results";
            // 
            // m_LblRecordsValue
            // 
            this.m_LblRecordsValue.AutoSize = true;
            this.m_LblRecordsValue.Location = new System.Drawing.Point(27, 21);
            this.m_LblRecordsValue.Name = "m_LblRecordsValue";
            this.m_LblRecordsValue.Size = new System.Drawing.Size(0, 13);
            this.m_LblRecordsValue.TabIndex = 28;
            // 
            // m_butMarketWatchPortfolio
            // 
            this.m_butMarketWatchPortfolio.BackColor = System.Drawing.SystemColors.Window;
            this.m_butMarketWatchPortfolio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_butMarketWatchPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_butMarketWatchPortfolio.Location = new System.Drawing.Point(506, 11);
            this.m_butMarketWatchPortfolio.Name = "m_butMarketWatchPortfolio";
            this.m_butMarketWatchPortfolio.Size = new System.Drawing.Size(90, 25);
            this.m_butMarketWatchPortfolio.TabIndex = 26;
            this.m_butMarketWatchPortfolio.Text = "MW Portfolio";
            this.m_PortfoliotoolTip.SetToolTip(this.m_butMarketWatchPortfolio, "Market watch Portfolio");
            this.m_butMarketWatchPortfolio.UseVisualStyleBackColor = false;
            this.m_butMarketWatchPortfolio.Click += new System.EventHandler(this.m_butMarketWatchPortfolio_Click);
            // 
            // m_BtnAddAll
            // 
            this.m_BtnAddAll.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnAddAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnAddAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnAddAll.Location = new System.Drawing.Point(157, 11);
            this.m_BtnAddAll.Name = "m_BtnAddAll";
            this.m_BtnAddAll.Size = new System.Drawing.Size(62, 25);
            this.m_BtnAddAll.TabIndex = 19;
            this.m_BtnAddAll.Text = "Add A&ll";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnAddAll, "Add ALL");
            this.m_BtnAddAll.UseVisualStyleBackColor = false;
            this.m_BtnAddAll.Click += new System.EventHandler(this.m_BtnAddAll_Click);
            // 
            // m_BtnRemoveAll
            // 
            this.m_BtnRemoveAll.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnRemoveAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnRemoveAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnRemoveAll.Location = new System.Drawing.Point(286, 11);
            this.m_BtnRemoveAll.Name = "m_BtnRemoveAll";
            this.m_BtnRemoveAll.Size = new System.Drawing.Size(83, 25);
            this.m_BtnRemoveAll.TabIndex = 21;
            this.m_BtnRemoveAll.Text = "Remo&ve All";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnRemoveAll, "Remove ALL");
            this.m_BtnRemoveAll.UseVisualStyleBackColor = false;
            this.m_BtnRemoveAll.Click += new System.EventHandler(this.m_BtnRemoveAll_Click);
            // 
            // m_ListViewCreatePortfolio
            // 
            this.m_ListViewCreatePortfolio.AllowColumnReorder = true;
            this.m_ListViewCreatePortfolio.AllowDrop = true;
            this.m_ListViewCreatePortfolio.AllowReorder = true;
            this.m_ListViewCreatePortfolio.AllowRowReorder = true;
            this.m_ListViewCreatePortfolio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_ListViewCreatePortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewCreatePortfolio.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewCreatePortfolio.FullRowSelect = true;
            this.m_ListViewCreatePortfolio.GridLines = true;
            this.m_ListViewCreatePortfolio.Location = new System.Drawing.Point(6, 43);
            this.m_ListViewCreatePortfolio.MultiSelect = false;
            this.m_ListViewCreatePortfolio.Name = "m_ListViewCreatePortfolio";
            this.m_ListViewCreatePortfolio.Size = new System.Drawing.Size(671, 134);
            this.m_ListViewCreatePortfolio.SortedColumn = -1;
            this.m_ListViewCreatePortfolio.TabIndex = 25;
            this.m_PortfoliotoolTip.SetToolTip(this.m_ListViewCreatePortfolio, "AddedProfile");
            this.m_ListViewCreatePortfolio.UseCompatibleStateImageBehavior = false;
            this.m_ListViewCreatePortfolio.View = System.Windows.Forms.View.Details;
            this.m_ListViewCreatePortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ListViewCreatePortfolio_MouseClick);
            this.m_ListViewCreatePortfolio.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_ListViewCreatePortfolio_ColumnClick);
            this.m_ListViewCreatePortfolio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListViewCreatePortfolio_KeyDown);
            this.m_ListViewCreatePortfolio.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_ListViewCreatePortfolio_ItemDrag);
            // 
            // m_BtnSave
            // 
            this.m_BtnSave.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnSave.Location = new System.Drawing.Point(439, 11);
            this.m_BtnSave.Name = "m_BtnSave";
            this.m_BtnSave.Size = new System.Drawing.Size(62, 25);
            this.m_BtnSave.TabIndex = 22;
            this.m_BtnSave.Text = "&Save";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnSave, "Save");
            this.m_BtnSave.UseVisualStyleBackColor = false;
            this.m_BtnSave.Click += new System.EventHandler(this.m_BtnSave_Click);
            // 
            // m_BtnAdd
            // 
            this.m_BtnAdd.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnAdd.Location = new System.Drawing.Point(222, 11);
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.Size = new System.Drawing.Size(62, 25);
            this.m_BtnAdd.TabIndex = 20;
            this.m_BtnAdd.Text = "A&dd";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnAdd, "Add");
            this.m_BtnAdd.UseVisualStyleBackColor = false;
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnClose.Location = new System.Drawing.Point(600, 11);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(62, 25);
            this.m_BtnClose.TabIndex = 24;
            this.m_BtnClose.Text = "&Close";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnClose, "Close");
            this.m_BtnClose.UseVisualStyleBackColor = false;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnRemove
            // 
            this.m_BtnRemove.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnRemove.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnRemove.Location = new System.Drawing.Point(371, 11);
            this.m_BtnRemove.Name = "m_BtnRemove";
            this.m_BtnRemove.Size = new System.Drawing.Size(66, 25);
            this.m_BtnRemove.TabIndex = 22;
            this.m_BtnRemove.Text = "Re&move";
            this.m_PortfoliotoolTip.SetToolTip(this.m_BtnRemove, "Remove");
            this.m_BtnRemove.UseVisualStyleBackColor = false;
            this.m_BtnRemove.Click += new System.EventHandler(this.m_BtnRemove_Click);
            // 
            // FrmCompSharePortfolio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(685, 472);
            this.Controls.Add(this.m_GroupBoxPortfolioSearch);
            this.Controls.Add(this.m_GroupBoxResults);
            this.Controls.Add(this.m_GroupBoxCreate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCompSharePortfolio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Company Share Portfolio";
            this.Load += new System.EventHandler(this.Portfolio_Load);
            this.Activated += new System.EventHandler(this.CfrmPortfolioSearch_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CfrmPortfolioSearch_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CfrmPortfolioSearch_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CfrmPortfolioSearch_KeyDown);
            this.m_GroupBoxPortfolioSearch.ResumeLayout(false);
            this.m_PanelCustomIndex.ResumeLayout(false);
            this.m_PanelCustomIndex.PerformLayout();
            this.m_GroupBoxCreate.ResumeLayout(false);
            this.m_GroupBoxCreate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBoxLoading)).EndInit();
            this.m_GroupBoxResults.ResumeLayout(false);
            this.m_GroupBoxResults.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
