/*
 * Lays out several preferences tabs of the form: chart session-time grid and days-to-ignore list,
 * quote format, market depth options, a user-defined multiplier/precision grid, SMTP and
 * alert-mail settings, and Excel dump scheduling. It only sets layout, text and limits, and
 * connects click and check events to handlers defined elsewhere in the class.
 */
namespace TickerPlant_UI
{
	using System;
	using System.IO;
	using System.Web;
	using System.Net.Sockets;
	using System.Windows.Forms;
	using TickerPlant_Common;
	using FennoRel;
	using TickerPlant_NSE;
	using TickerPlant_BSE;
	using TickerPlant_NCX;
	using TickerPlant_MCX_SE;
	using TickerPlant_TPContributors;
	using TickerPlant_GeneralFeed;
	using TickerPlant_MCX;
	using TickerPlant_CCIL;
	using TickerPlant_LME;
	using TickerPlant_DerivativePricer;
    using TickerPlant_NSECOM;
    using TickerPlant_BSECOM;
    using TickerPlant_ICE;
    using TickerPlant_ACE;
    using TickerPlant_ICEX;
    using TickerPlant_SMX;
    using TickerPlant_DGCX;
    using TickerPlant_GBOT;
    using TickerPlant_BFX;
    using TickerPlant_USE;
    using TickerPlant_BSEINX;
    using TickerPlant_COMEX;
    using TickerPlant_NYMEX;
    using TickerPlant_CSE;
    using TickerPlant_NSEL;
    using TickerPlant_PRECIOUSMETAL;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_MoneyMarket;
    using TickerPlant_Tullett;
    using TickerPlant_FIMMDA;
    using TickerPlant_FBIL;
    using TickerPlant_GlobalIndices;
    using TickerPlant_SGX;
    using TickerPlant_NMCE;
    using TickerPlant_CBOT;
    using TickerPlant_CME;
    using TickerPlant_BURSAMALAYSIA;
    using TickerPlant_LIFFE;
    using TickerPlant_Insurance;
    using TickerPlant_MutualFund;
    using TickerPlant_ECOIND;
    using TickerPlant_DCE;
    using TickerPlant_DowJonesNews;
    using TickerPlant_NorviNor;
    using TickerPlant_TPContentsNews;
    using TickerPlant_CMOTSNews;
    using System.Drawing;
    using TickerPlant_Global;
    using ZALVORIX;

	public partial class CFrmPreferences : System.Windows.Forms.Form
	{
        #region Methods & Events

        /// <summary>
        /// Both grids carry a hidden Key column, and their time or number columns cap input at five
        /// characters, which fits an "hh:mm" entry. The port box accepts at most four characters
        /// and has keyboard shortcuts turned off. The Excel dump group box starts disabled, and its
        /// activate checkbox raises a CheckedChanged handler.
        /// </summary>
        private void InitializeComponentPart5()
		{
            // 
            // m_LabelChartStartTime
            // 
            this.m_LabelChartStartTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelChartStartTime.Location = new System.Drawing.Point(12, 23);
            this.m_LabelChartStartTime.Name = "m_LabelChartStartTime";
            this.m_LabelChartStartTime.Size = new System.Drawing.Size(63, 13);
            this.m_LabelChartStartTime.TabIndex = 33;
            this.m_LabelChartStartTime.Text = "Start Time :";
            // 
            // m_CkhListBoxDaysToIgnor
            // 
            this.m_CkhListBoxDaysToIgnor.CheckOnClick = true;
            this.m_CkhListBoxDaysToIgnor.DisplayMember = "Name";
            this.m_CkhListBoxDaysToIgnor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_CkhListBoxDaysToIgnor.DropDownHeight = 1;
            this.m_CkhListBoxDaysToIgnor.FormattingEnabled = true;
            this.m_CkhListBoxDaysToIgnor.IntegralHeight = false;
            this.m_CkhListBoxDaysToIgnor.Location = new System.Drawing.Point(78, 47);
            this.m_CkhListBoxDaysToIgnor.MaxDropDownItems = 10;
            this.m_CkhListBoxDaysToIgnor.Name = "m_CkhListBoxDaysToIgnor";
            this.m_CkhListBoxDaysToIgnor.ShowSelection = false;
            this.m_CkhListBoxDaysToIgnor.Size = new System.Drawing.Size(94, 22);
            this.m_CkhListBoxDaysToIgnor.TabIndex = 32;
            this.m_CkhListBoxDaysToIgnor.Text = "--Select--";
            this.m_CkhListBoxDaysToIgnor.ValueSeparator = ", ";
            this.m_CkhListBoxDaysToIgnor.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_CkhListBoxDaysToIgnor_CheckStateChanged);
            // 
            // m_BtnChartDefaultSettings
            // 
            this.m_BtnChartDefaultSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnChartDefaultSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnChartDefaultSettings.Location = new System.Drawing.Point(215, 310);
            this.m_BtnChartDefaultSettings.Name = "m_BtnChartDefaultSettings";
            this.m_BtnChartDefaultSettings.Size = new System.Drawing.Size(193, 25);
            this.m_BtnChartDefaultSettings.TabIndex = 2;
            this.m_BtnChartDefaultSettings.Text = "Restore Chart Default Settings";
            this.m_BtnChartDefaultSettings.UseVisualStyleBackColor = true;
            this.m_BtnChartDefaultSettings.Click += new System.EventHandler(this.m_BtnChartDefaultSettings_Click);
            // 
            // m_GrpBoxChartSessionTime
            // 
            this.m_GrpBoxChartSessionTime.Controls.Add(this.m_dgvChartTime);
            this.m_GrpBoxChartSessionTime.Location = new System.Drawing.Point(8, 9);
            this.m_GrpBoxChartSessionTime.Name = "m_GrpBoxChartSessionTime";
            this.m_GrpBoxChartSessionTime.Size = new System.Drawing.Size(403, 139);
            this.m_GrpBoxChartSessionTime.TabIndex = 1;
            this.m_GrpBoxChartSessionTime.TabStop = false;
            this.m_GrpBoxChartSessionTime.Text = "Chart Session Time (IST)";
            // 
            // m_dgvChartTime
            // 
            this.m_dgvChartTime.AllowUserToAddRows = false;
            this.m_dgvChartTime.AllowUserToDeleteRows = false;
            this.m_dgvChartTime.AllowUserToOrderColumns = true;
            this.m_dgvChartTime.AllowUserToResizeRows = false;
            this.m_dgvChartTime.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_dgvChartTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvChartTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dgvColumnSegment,
            this.m_dgvColumnTime,
            this.m_dgvColumnKey,
            this.m_dgvColEndTime});
            this.m_dgvChartTime.Location = new System.Drawing.Point(6, 20);
            this.m_dgvChartTime.Name = "m_dgvChartTime";
            this.m_dgvChartTime.RowHeadersVisible = false;
            this.m_dgvChartTime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvChartTime.Size = new System.Drawing.Size(394, 114);
            this.m_dgvChartTime.TabIndex = 0;
            this.m_PreferencestoolTip.SetToolTip(this.m_dgvChartTime, "Enter Time in 24-hr format( hh: mm ).");
            // 
            // m_dgvColumnSegment
            // 
            this.m_dgvColumnSegment.HeaderText = "Segment";
            this.m_dgvColumnSegment.Name = "m_dgvColumnSegment";
            this.m_dgvColumnSegment.ReadOnly = true;
            // 
            // m_dgvColumnTime
            // 
            this.m_dgvColumnTime.HeaderText = "StartTime";
            this.m_dgvColumnTime.MaxInputLength = 5;
            this.m_dgvColumnTime.Name = "m_dgvColumnTime";
            this.m_dgvColumnTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dgvColumnTime.ToolTipText = "Enter Time in 24-hr format( hh: mm ).";
            // 
            // m_dgvColumnKey
            // 
            this.m_dgvColumnKey.HeaderText = "Key";
            this.m_dgvColumnKey.Name = "m_dgvColumnKey";
            this.m_dgvColumnKey.Visible = false;
            // 
            // m_dgvColEndTime
            // 
            this.m_dgvColEndTime.HeaderText = "EndTime";
            this.m_dgvColEndTime.MaxInputLength = 5;
            this.m_dgvColEndTime.Name = "m_dgvColEndTime";
            this.m_dgvColEndTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_dgvColEndTime.ToolTipText = "Enter Time in 24-hr format( hh: mm ).";
            // 
            // m_TabPageFWDRateCalcSettings
            // 
            this.m_TabPageFWDRateCalcSettings.Controls.Add(this.m_GroupBoxFormat);
            this.m_TabPageFWDRateCalcSettings.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageFWDRateCalcSettings.Name = "m_TabPageFWDRateCalcSettings";
            this.m_TabPageFWDRateCalcSettings.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageFWDRateCalcSettings.TabIndex = 9;
            this.m_TabPageFWDRateCalcSettings.Text = "Fwd Rate Calc";
            this.m_TabPageFWDRateCalcSettings.UseVisualStyleBackColor = true;
            // 
            // m_GroupBoxFormat
            // 
            this.m_GroupBoxFormat.Controls.Add(this.m_TPQuoteFormatComboBox);
            this.m_GroupBoxFormat.Controls.Add(this.m_LabelQuoteFormat);
            this.m_GroupBoxFormat.Location = new System.Drawing.Point(5, 4);
            this.m_GroupBoxFormat.Name = "m_GroupBoxFormat";
            this.m_GroupBoxFormat.Size = new System.Drawing.Size(405, 46);
            this.m_GroupBoxFormat.TabIndex = 14;
            this.m_GroupBoxFormat.TabStop = false;
            this.m_GroupBoxFormat.Text = "Quote Format";
            // 
            // m_TPQuoteFormatComboBox
            // 
            this.m_TPQuoteFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPQuoteFormatComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPQuoteFormatComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPQuoteFormatComboBox.FormattingEnabled = true;
            this.m_TPQuoteFormatComboBox.Location = new System.Drawing.Point(89, 15);
            this.m_TPQuoteFormatComboBox.Name = "m_TPQuoteFormatComboBox";
            this.m_TPQuoteFormatComboBox.Size = new System.Drawing.Size(100, 21);
            this.m_TPQuoteFormatComboBox.TabIndex = 17;
            // 
            // m_LabelQuoteFormat
            // 
            this.m_LabelQuoteFormat.AutoSize = true;
            this.m_LabelQuoteFormat.Location = new System.Drawing.Point(9, 19);
            this.m_LabelQuoteFormat.Name = "m_LabelQuoteFormat";
            this.m_LabelQuoteFormat.Size = new System.Drawing.Size(81, 13);
            this.m_LabelQuoteFormat.TabIndex = 2;
            this.m_LabelQuoteFormat.Text = "Quote Format :";
            // 
            // m_TabPageMktDepth
            // 
            this.m_TabPageMktDepth.Controls.Add(this.groupBox1);
            this.m_TabPageMktDepth.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageMktDepth.Name = "m_TabPageMktDepth";
            this.m_TabPageMktDepth.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageMktDepth.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageMktDepth.TabIndex = 10;
            this.m_TabPageMktDepth.Text = "Market Depth";
            this.m_TabPageMktDepth.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.m_BtnMktDepthDefaults);
            this.groupBox1.Controls.Add(this.m_ChkBoxMDepthTPPrecision);
            this.groupBox1.Controls.Add(this.m_ChkBoxHighlightBidAsk);
            this.groupBox1.Controls.Add(this.m_ComboBoxMarketDepth);
            this.groupBox1.Controls.Add(this.m_LabelMarketDepth);
            this.groupBox1.Controls.Add(this.m_ChkBoxShowOrder);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(411, 359);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Market Depth";
            // 
            // m_BtnMktDepthDefaults
            // 
            this.m_BtnMktDepthDefaults.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnMktDepthDefaults.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnMktDepthDefaults.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_BtnMktDepthDefaults.Location = new System.Drawing.Point(273, 249);
            this.m_BtnMktDepthDefaults.Name = "m_BtnMktDepthDefaults";
            this.m_BtnMktDepthDefaults.Size = new System.Drawing.Size(123, 25);
            this.m_BtnMktDepthDefaults.TabIndex = 51;
            this.m_BtnMktDepthDefaults.Text = "Restore Defaults";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnMktDepthDefaults, "Restore Defaults");
            this.m_BtnMktDepthDefaults.UseVisualStyleBackColor = true;
            this.m_BtnMktDepthDefaults.Click += new System.EventHandler(this.m_BtnMktDepthDefaults_Click);
            // 
            // m_ChkBoxMDepthTPPrecision
            // 
            this.m_ChkBoxMDepthTPPrecision.AutoSize = true;
            this.m_ChkBoxMDepthTPPrecision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxMDepthTPPrecision.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ChkBoxMDepthTPPrecision.Location = new System.Drawing.Point(13, 77);
            this.m_ChkBoxMDepthTPPrecision.Name = "m_ChkBoxMDepthTPPrecision";
            this.m_ChkBoxMDepthTPPrecision.Size = new System.Drawing.Size(163, 17);
            this.m_ChkBoxMDepthTPPrecision.TabIndex = 49;
            this.m_ChkBoxMDepthTPPrecision.Text = "Market Depth Exch. Precision";
            this.m_ChkBoxMDepthTPPrecision.UseVisualStyleBackColor = true;
            // 
            // m_ChkBoxHighlightBidAsk
            // 
            this.m_ChkBoxHighlightBidAsk.AutoSize = true;
            this.m_ChkBoxHighlightBidAsk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxHighlightBidAsk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ChkBoxHighlightBidAsk.Location = new System.Drawing.Point(13, 106);
            this.m_ChkBoxHighlightBidAsk.Name = "m_ChkBoxHighlightBidAsk";
            this.m_ChkBoxHighlightBidAsk.Size = new System.Drawing.Size(170, 17);
            this.m_ChkBoxHighlightBidAsk.TabIndex = 50;
            this.m_ChkBoxHighlightBidAsk.Text = "Highlight Market Depth Bid/Ask";
            this.m_ChkBoxHighlightBidAsk.UseVisualStyleBackColor = true;
            // 
            // m_ComboBoxMarketDepth
            // 
            this.m_ComboBoxMarketDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMarketDepth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ComboBoxMarketDepth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxMarketDepth.FormattingEnabled = true;
            this.m_ComboBoxMarketDepth.Location = new System.Drawing.Point(201, 21);
            this.m_ComboBoxMarketDepth.MaxLength = 25;
            this.m_ComboBoxMarketDepth.Name = "m_ComboBoxMarketDepth";
            this.m_ComboBoxMarketDepth.Size = new System.Drawing.Size(192, 21);
            this.m_ComboBoxMarketDepth.TabIndex = 46;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboBoxMarketDepth, "Market Depth Levels");
            // 
            // m_LabelMarketDepth
            // 
            this.m_LabelMarketDepth.AutoSize = true;
            this.m_LabelMarketDepth.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMarketDepth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMarketDepth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelMarketDepth.Location = new System.Drawing.Point(13, 25);
            this.m_LabelMarketDepth.Name = "m_LabelMarketDepth";
            this.m_LabelMarketDepth.Size = new System.Drawing.Size(112, 13);
            this.m_LabelMarketDepth.TabIndex = 47;
            this.m_LabelMarketDepth.Text = "Market Depth Levels :";
            // 
            // m_ChkBoxShowOrder
            // 
            this.m_ChkBoxShowOrder.AutoSize = true;
            this.m_ChkBoxShowOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxShowOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ChkBoxShowOrder.Location = new System.Drawing.Point(13, 50);
            this.m_ChkBoxShowOrder.Name = "m_ChkBoxShowOrder";
            this.m_ChkBoxShowOrder.Size = new System.Drawing.Size(186, 17);
            this.m_ChkBoxShowOrder.TabIndex = 48;
            this.m_ChkBoxShowOrder.Text = "Show Market Depth Bid/Ask Order";
            this.m_ChkBoxShowOrder.UseVisualStyleBackColor = true;
            // 
            // m_TabPageUserDefined
            // 
            this.m_TabPageUserDefined.Controls.Add(this.m_BtnUserDefinedDefaultSettings);
            this.m_TabPageUserDefined.Controls.Add(this.groupBox2);
            this.m_TabPageUserDefined.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageUserDefined.Name = "m_TabPageUserDefined";
            this.m_TabPageUserDefined.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageUserDefined.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageUserDefined.TabIndex = 11;
            this.m_TabPageUserDefined.Text = "User Defined";
            this.m_TabPageUserDefined.UseVisualStyleBackColor = true;
            // 
            // m_BtnUserDefinedDefaultSettings
            // 
            this.m_BtnUserDefinedDefaultSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnUserDefinedDefaultSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnUserDefinedDefaultSettings.Location = new System.Drawing.Point(227, 257);
            this.m_BtnUserDefinedDefaultSettings.Name = "m_BtnUserDefinedDefaultSettings";
            this.m_BtnUserDefinedDefaultSettings.Size = new System.Drawing.Size(183, 25);
            this.m_BtnUserDefinedDefaultSettings.TabIndex = 4;
            this.m_BtnUserDefinedDefaultSettings.Text = "Restore Default Settings";
            this.m_BtnUserDefinedDefaultSettings.UseVisualStyleBackColor = true;
            this.m_BtnUserDefinedDefaultSettings.Click += new System.EventHandler(this.m_BtnUserDefinedDefaultSettings_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_dgvUserDefined);
            this.groupBox2.Location = new System.Drawing.Point(7, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(403, 243);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // m_dgvUserDefined
            // 
            this.m_dgvUserDefined.AllowUserToAddRows = false;
            this.m_dgvUserDefined.AllowUserToDeleteRows = false;
            this.m_dgvUserDefined.AllowUserToOrderColumns = true;
            this.m_dgvUserDefined.AllowUserToResizeRows = false;
            this.m_dgvUserDefined.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_dgvUserDefined.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvUserDefined.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
            this.m_dgvUserDefined.Location = new System.Drawing.Point(6, 20);
            this.m_dgvUserDefined.Name = "m_dgvUserDefined";
            this.m_dgvUserDefined.RowHeadersVisible = false;
            this.m_dgvUserDefined.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvUserDefined.Size = new System.Drawing.Size(391, 217);
            this.m_dgvUserDefined.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Multiplier";
            this.dataGridViewTextBoxColumn2.MaxInputLength = 5;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.ToolTipText = "Enter Multiplier(10,100,1000 or 10000).";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Key";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Precision";
            this.dataGridViewTextBoxColumn4.MaxInputLength = 5;
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.ToolTipText = "Enter Precision between 1 to 4.";
            // 
            // m_TabPageMail
            // 
            this.m_TabPageMail.Controls.Add(this.m_GroupBoxProxy);
            this.m_TabPageMail.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageMail.Name = "m_TabPageMail";
            this.m_TabPageMail.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageMail.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageMail.TabIndex = 12;
            this.m_TabPageMail.Text = "Mail";
            this.m_TabPageMail.UseVisualStyleBackColor = true;
            // 
            // m_GroupBoxProxy
            // 
            this.m_GroupBoxProxy.Controls.Add(this.groupBox5);
            this.m_GroupBoxProxy.Controls.Add(this.groupBox3);
            this.m_GroupBoxProxy.Controls.Add(this.m_TxtBoxPassword);
            this.m_GroupBoxProxy.Controls.Add(this.label8);
            this.m_GroupBoxProxy.Controls.Add(this.m_labelSignature);
            this.m_GroupBoxProxy.Controls.Add(this.m_TextBoxSignature);
            this.m_GroupBoxProxy.Controls.Add(this.m_checkBoxSSL);
            this.m_GroupBoxProxy.Controls.Add(this.m_TxtBoxFromAddress);
            this.m_GroupBoxProxy.Controls.Add(this.label3);
            this.m_GroupBoxProxy.Controls.Add(this.m_TxtBoxSMTPIP);
            this.m_GroupBoxProxy.Controls.Add(this.m_TxtBoxSMTPPort);
            this.m_GroupBoxProxy.Controls.Add(this.m_LabelEg);
            this.m_GroupBoxProxy.Controls.Add(this.m_LabelPort_Proxy);
            this.m_GroupBoxProxy.Controls.Add(this.m_LabelAddress);
            this.m_GroupBoxProxy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_GroupBoxProxy.Location = new System.Drawing.Point(-4, 5);
            this.m_GroupBoxProxy.Name = "m_GroupBoxProxy";
            this.m_GroupBoxProxy.Size = new System.Drawing.Size(421, 357);
            this.m_GroupBoxProxy.TabIndex = 7;
            this.m_GroupBoxProxy.TabStop = false;
            this.m_GroupBoxProxy.Text = "Mail Address Configuration";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.m_TxtBoxToNewsMailAddress);
            this.groupBox5.Controls.Add(this.m_TextBoxCcNewsMailAdress);
            this.groupBox5.Controls.Add(this.m_checkBoxNewsSendMail);
            this.groupBox5.Controls.Add(this.m_TextBoxBccNewsMailAdress);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Location = new System.Drawing.Point(12, 211);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(403, 95);
            this.groupBox5.TabIndex = 34;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "News Alert Mail";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(273, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 13);
            this.label16.TabIndex = 35;
            this.label16.Text = "(Separated by ;)";
            // 
            // m_TxtBoxToNewsMailAddress
            // 
            this.m_TxtBoxToNewsMailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxToNewsMailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxToNewsMailAddress.Location = new System.Drawing.Point(89, 17);
            this.m_TxtBoxToNewsMailAddress.MaxLength = 500;
            this.m_TxtBoxToNewsMailAddress.Name = "m_TxtBoxToNewsMailAddress";
            this.m_TxtBoxToNewsMailAddress.Size = new System.Drawing.Size(169, 21);
            this.m_TxtBoxToNewsMailAddress.TabIndex = 18;
            // 
            // m_TextBoxCcNewsMailAdress
            // 
            this.m_TextBoxCcNewsMailAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCcNewsMailAdress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCcNewsMailAdress.Location = new System.Drawing.Point(89, 44);
            this.m_TextBoxCcNewsMailAdress.MaxLength = 500;
            this.m_TextBoxCcNewsMailAdress.Name = "m_TextBoxCcNewsMailAdress";
            this.m_TextBoxCcNewsMailAdress.Size = new System.Drawing.Size(169, 21);
            this.m_TextBoxCcNewsMailAdress.TabIndex = 27;
            // 
            // m_checkBoxNewsSendMail
            // 
            this.m_checkBoxNewsSendMail.AutoSize = true;
            this.m_checkBoxNewsSendMail.Location = new System.Drawing.Point(271, 66);
            this.m_checkBoxNewsSendMail.Name = "m_checkBoxNewsSendMail";
            this.m_checkBoxNewsSendMail.Size = new System.Drawing.Size(129, 17);
            this.m_checkBoxNewsSendMail.TabIndex = 26;
            this.m_checkBoxNewsSendMail.Text = "Send News Alert Mail ";
            this.m_checkBoxNewsSendMail.UseVisualStyleBackColor = true;
            // 
            // m_TextBoxBccNewsMailAdress
            // 
            this.m_TextBoxBccNewsMailAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxBccNewsMailAdress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxBccNewsMailAdress.Location = new System.Drawing.Point(89, 68);
            this.m_TextBoxBccNewsMailAdress.MaxLength = 500;
            this.m_TextBoxBccNewsMailAdress.Name = "m_TextBoxBccNewsMailAdress";
            this.m_TextBoxBccNewsMailAdress.Size = new System.Drawing.Size(169, 21);
            this.m_TextBoxBccNewsMailAdress.TabIndex = 28;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 13);
            this.label10.TabIndex = 30;
            this.label10.Text = "Bcc Mail Addr.  :";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "TO Mail Addr.  :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 13);
            this.label15.TabIndex = 29;
            this.label15.Text = "Cc Mail Addr.  :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_checkBoxBacktestmail);
            this.groupBox3.Controls.Add(this.m_TxtBoxToMailAddress);
            this.groupBox3.Controls.Add(this.m_TextBoxCcMailAdress);
            this.groupBox3.Controls.Add(this.m_TextBoxBccMailAdress);
            this.groupBox3.Controls.Add(this.m_lblSemicolon);
            this.groupBox3.Controls.Add(this.m_checkBoxPricemail);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(14, 114);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(398, 95);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Price Alert Mail";
            // 
            // m_checkBoxBacktestmail
            // 
            this.m_checkBoxBacktestmail.AutoSize = true;
            this.m_checkBoxBacktestmail.Location = new System.Drawing.Point(268, 65);
            this.m_checkBoxBacktestmail.Name = "m_checkBoxBacktestmail";
            this.m_checkBoxBacktestmail.Size = new System.Drawing.Size(125, 17);
            this.m_checkBoxBacktestmail.TabIndex = 35;
            this.m_checkBoxBacktestmail.Text = "Send Backtest Signal";
            this.m_checkBoxBacktestmail.UseVisualStyleBackColor = true;
            this.m_checkBoxBacktestmail.Visible = false;
            // 
            // m_TxtBoxToMailAddress
            // 
            this.m_TxtBoxToMailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxToMailAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxToMailAddress.Location = new System.Drawing.Point(89, 17);
            this.m_TxtBoxToMailAddress.MaxLength = 500;
            this.m_TxtBoxToMailAddress.Name = "m_TxtBoxToMailAddress";
            this.m_TxtBoxToMailAddress.Size = new System.Drawing.Size(169, 21);
            this.m_TxtBoxToMailAddress.TabIndex = 18;
            // 
            // m_TextBoxCcMailAdress
            // 
            this.m_TextBoxCcMailAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCcMailAdress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCcMailAdress.Location = new System.Drawing.Point(89, 44);
            this.m_TextBoxCcMailAdress.MaxLength = 500;
            this.m_TextBoxCcMailAdress.Name = "m_TextBoxCcMailAdress";
            this.m_TextBoxCcMailAdress.Size = new System.Drawing.Size(169, 21);
            this.m_TextBoxCcMailAdress.TabIndex = 27;
            // 
            // m_TextBoxBccMailAdress
            // 
            this.m_TextBoxBccMailAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxBccMailAdress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxBccMailAdress.Location = new System.Drawing.Point(89, 68);
            this.m_TextBoxBccMailAdress.MaxLength = 500;
            this.m_TextBoxBccMailAdress.Name = "m_TextBoxBccMailAdress";
            this.m_TextBoxBccMailAdress.Size = new System.Drawing.Size(169, 21);
            this.m_TextBoxBccMailAdress.TabIndex = 28;
            // 
            // m_lblSemicolon
            // 
            this.m_lblSemicolon.AutoSize = true;
            this.m_lblSemicolon.Location = new System.Drawing.Point(269, 19);
            this.m_lblSemicolon.Name = "m_lblSemicolon";
            this.m_lblSemicolon.Size = new System.Drawing.Size(87, 13);
            this.m_lblSemicolon.TabIndex = 32;
            this.m_lblSemicolon.Text = "(Separated by ;)";
            // 
            // m_checkBoxPricemail
            // 
            this.m_checkBoxPricemail.AutoSize = true;
            this.m_checkBoxPricemail.Location = new System.Drawing.Point(269, 45);
            this.m_checkBoxPricemail.Name = "m_checkBoxPricemail";
            this.m_checkBoxPricemail.Size = new System.Drawing.Size(126, 17);
            this.m_checkBoxPricemail.TabIndex = 31;
            this.m_checkBoxPricemail.Text = "Send Price Alert Mail ";
            this.m_checkBoxPricemail.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(4, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 13);
            this.label9.TabIndex = 30;
            this.label9.Text = "Bcc Mail Addr.  :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "TO Mail Addr.  :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 13);
            this.label7.TabIndex = 29;
            this.label7.Text = "Cc Mail Addr.  :";
            // 
            // m_TxtBoxPassword
            // 
            this.m_TxtBoxPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxPassword.Location = new System.Drawing.Point(102, 86);
            this.m_TxtBoxPassword.Name = "m_TxtBoxPassword";
            this.m_TxtBoxPassword.PasswordChar = '*';
            this.m_TxtBoxPassword.Size = new System.Drawing.Size(169, 21);
            this.m_TxtBoxPassword.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 90);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 23;
            this.label8.Text = "Password :";
            // 
            // m_labelSignature
            // 
            this.m_labelSignature.AutoSize = true;
            this.m_labelSignature.Location = new System.Drawing.Point(18, 318);
            this.m_labelSignature.Name = "m_labelSignature";
            this.m_labelSignature.Size = new System.Drawing.Size(63, 13);
            this.m_labelSignature.TabIndex = 21;
            this.m_labelSignature.Text = "Signature  :";
            // 
            // m_TextBoxSignature
            // 
            this.m_TextBoxSignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSignature.Location = new System.Drawing.Point(101, 311);
            this.m_TextBoxSignature.Multiline = true;
            this.m_TextBoxSignature.Name = "m_TextBoxSignature";
            this.m_TextBoxSignature.Size = new System.Drawing.Size(169, 42);
            this.m_TextBoxSignature.TabIndex = 20;
            // 
            // m_checkBoxSSL
            // 
            this.m_checkBoxSSL.AutoSize = true;
            this.m_checkBoxSSL.Location = new System.Drawing.Point(282, 318);
            this.m_checkBoxSSL.Name = "m_checkBoxSSL";
            this.m_checkBoxSSL.Size = new System.Drawing.Size(62, 17);
            this.m_checkBoxSSL.TabIndex = 19;
            this.m_checkBoxSSL.Text = "Set SSL";
            this.m_checkBoxSSL.UseVisualStyleBackColor = true;
            // 
            // m_TxtBoxFromAddress
            // 
            this.m_TxtBoxFromAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFromAddress.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFromAddress.Location = new System.Drawing.Point(101, 54);
            this.m_TxtBoxFromAddress.MaxLength = 500;
            this.m_TxtBoxFromAddress.Name = "m_TxtBoxFromAddress";
            this.m_TxtBoxFromAddress.Size = new System.Drawing.Size(169, 21);
            this.m_TxtBoxFromAddress.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "From Mail Addr. :";
            // 
            // m_TxtBoxSMTPIP
            // 
            this.m_TxtBoxSMTPIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSMTPIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSMTPIP.Location = new System.Drawing.Point(101, 25);
            this.m_TxtBoxSMTPIP.MaxLength = 30;
            this.m_TxtBoxSMTPIP.Name = "m_TxtBoxSMTPIP";
            this.m_TxtBoxSMTPIP.Size = new System.Drawing.Size(169, 21);
            this.m_TxtBoxSMTPIP.TabIndex = 8;
            // 
            // m_TxtBoxSMTPPort
            // 
            this.m_TxtBoxSMTPPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSMTPPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSMTPPort.Location = new System.Drawing.Point(304, 24);
            this.m_TxtBoxSMTPPort.MaxLength = 4;
            this.m_TxtBoxSMTPPort.Name = "m_TxtBoxSMTPPort";
            this.m_TxtBoxSMTPPort.ShortcutsEnabled = false;
            this.m_TxtBoxSMTPPort.Size = new System.Drawing.Size(62, 21);
            this.m_TxtBoxSMTPPort.TabIndex = 9;
            // 
            // m_LabelEg
            // 
            this.m_LabelEg.AutoSize = true;
            this.m_LabelEg.Location = new System.Drawing.Point(368, 26);
            this.m_LabelEg.Name = "m_LabelEg";
            this.m_LabelEg.Size = new System.Drawing.Size(55, 13);
            this.m_LabelEg.TabIndex = 11;
            this.m_LabelEg.Text = "[Eg:8080]";
            // 
            // m_LabelPort_Proxy
            // 
            this.m_LabelPort_Proxy.AutoSize = true;
            this.m_LabelPort_Proxy.Location = new System.Drawing.Point(272, 26);
            this.m_LabelPort_Proxy.Name = "m_LabelPort_Proxy";
            this.m_LabelPort_Proxy.Size = new System.Drawing.Size(34, 13);
            this.m_LabelPort_Proxy.TabIndex = 2;
            this.m_LabelPort_Proxy.Text = "Port :";
            // 
            // m_LabelAddress
            // 
            this.m_LabelAddress.AutoSize = true;
            this.m_LabelAddress.Location = new System.Drawing.Point(10, 26);
            this.m_LabelAddress.Name = "m_LabelAddress";
            this.m_LabelAddress.Size = new System.Drawing.Size(69, 13);
            this.m_LabelAddress.TabIndex = 1;
            this.m_LabelAddress.Text = "IP Address  :";
            // 
            // m_TabPageExcelDump
            // 
            this.m_TabPageExcelDump.Controls.Add(this.m_ChkBoxActivateExcelDump);
            this.m_TabPageExcelDump.Controls.Add(this.m_groupBoxExcelDump);
            this.m_TabPageExcelDump.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageExcelDump.Name = "m_TabPageExcelDump";
            this.m_TabPageExcelDump.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageExcelDump.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageExcelDump.TabIndex = 12;
            this.m_TabPageExcelDump.Text = "Excel Dump";
            this.m_TabPageExcelDump.UseVisualStyleBackColor = true;
            // 
            // m_ChkBoxActivateExcelDump
            // 
            this.m_ChkBoxActivateExcelDump.AutoSize = true;
            this.m_ChkBoxActivateExcelDump.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxActivateExcelDump.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ChkBoxActivateExcelDump.Location = new System.Drawing.Point(10, 13);
            this.m_ChkBoxActivateExcelDump.Name = "m_ChkBoxActivateExcelDump";
            this.m_ChkBoxActivateExcelDump.Size = new System.Drawing.Size(121, 17);
            this.m_ChkBoxActivateExcelDump.TabIndex = 49;
            this.m_ChkBoxActivateExcelDump.Text = "Activate Excel Dump";
            this.m_ChkBoxActivateExcelDump.UseVisualStyleBackColor = true;
            this.m_ChkBoxActivateExcelDump.CheckedChanged += new System.EventHandler(this.m_ChkBoxActivateExcelDump_CheckedChanged);
            // 
            // m_groupBoxExcelDump
            // 
            this.m_groupBoxExcelDump.Controls.Add(this.cLorvaDexLabel11);
            this.m_groupBoxExcelDump.Controls.Add(this.cLorvaDexLabel10);
            this.m_groupBoxExcelDump.Controls.Add(this.cLorvaDexLabel9);
            this.m_groupBoxExcelDump.Controls.Add(this.m_TPDateTimeExcelDumpsecond);
            this.m_groupBoxExcelDump.Controls.Add(this.m_TPDateTimeExcelDumpthird);
            this.m_groupBoxExcelDump.Controls.Add(this.m_TPDateTimeExcelDumpforth);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LabelSelectDateTimesecond);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LabelSelectDateTimethird);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LabelSelectDateTimeforth);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LabelSelectDateTimefirst);
            this.m_groupBoxExcelDump.Controls.Add(this.cLorvaDexLabel4);
            this.m_groupBoxExcelDump.Controls.Add(this.cLorvaDexLabel3);
            this.m_groupBoxExcelDump.Controls.Add(this.m_TPDateTimeExcelDumpfirst);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LblSelectDumpPath);
            this.m_groupBoxExcelDump.Controls.Add(this.m_BtnSelectDumpPath);
            this.m_groupBoxExcelDump.Controls.Add(this.m_TxtSelectedDumpPath);
            this.m_groupBoxExcelDump.Controls.Add(this.m_TPComboBoxDumpForexReport);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LabelSelectReport);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LabelSelectDateTime);
            this.m_groupBoxExcelDump.Controls.Add(this.m_TPDateTimeExcelDump);
            this.m_groupBoxExcelDump.Controls.Add(this.m_LabelSelectMarketwatchPortfolio);
            this.m_groupBoxExcelDump.Controls.Add(this.m_ComboMarketWatchPortfolio);
            this.m_groupBoxExcelDump.Enabled = false;
            this.m_groupBoxExcelDump.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_groupBoxExcelDump.Location = new System.Drawing.Point(6, 28);
            this.m_groupBoxExcelDump.Name = "m_groupBoxExcelDump";
            this.m_groupBoxExcelDump.Size = new System.Drawing.Size(405, 281);
            this.m_groupBoxExcelDump.TabIndex = 2;
            this.m_groupBoxExcelDump.TabStop = false;
            // 
            // cLorvaDexLabel11
            // 
            this.cLorvaDexLabel11.AutoSize = true;
            this.cLorvaDexLabel11.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cLorvaDexLabel11.Location = new System.Drawing.Point(164, 180);
            this.cLorvaDexLabel11.Name = "cLorvaDexLabel11";
            this.cLorvaDexLabel11.Size = new System.Drawing.Size(81, 13);
            this.cLorvaDexLabel11.TabIndex = 40;
            this.cLorvaDexLabel11.Text = "* 24 hrs format";
            // 
            // cLorvaDexLabel10
            // 
            this.cLorvaDexLabel10.AutoSize = true;
            this.cLorvaDexLabel10.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cLorvaDexLabel10.Location = new System.Drawing.Point(164, 151);
            this.cLorvaDexLabel10.Name = "cLorvaDexLabel10";
            this.cLorvaDexLabel10.Size = new System.Drawing.Size(81, 13);
            this.cLorvaDexLabel10.TabIndex = 39;
            this.cLorvaDexLabel10.Text = "* 24 hrs format";
            // 
            // cLorvaDexLabel9
            // 
            this.cLorvaDexLabel9.AutoSize = true;
            this.cLorvaDexLabel9.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cLorvaDexLabel9.Location = new System.Drawing.Point(163, 124);
            this.cLorvaDexLabel9.Name = "cLorvaDexLabel9";
            this.cLorvaDexLabel9.Size = new System.Drawing.Size(81, 13);
            this.cLorvaDexLabel9.TabIndex = 38;
            this.cLorvaDexLabel9.Text = "* 24 hrs format";
            // 
            // m_TPDateTimeExcelDumpsecond
            // 
            this.m_TPDateTimeExcelDumpsecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDumpsecond.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDumpsecond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_TPDateTimeExcelDumpsecond.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDumpsecond.Location = new System.Drawing.Point(101, 116);
            this.m_TPDateTimeExcelDumpsecond.Name = "m_TPDateTimeExcelDumpsecond";
            this.m_TPDateTimeExcelDumpsecond.ShowUpDown = true;
            this.m_TPDateTimeExcelDumpsecond.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDumpsecond.TabIndex = 37;
            this.m_TPDateTimeExcelDumpsecond.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_TPDateTimeExcelDumpthird
            // 
            this.m_TPDateTimeExcelDumpthird.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDumpthird.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDumpthird.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_TPDateTimeExcelDumpthird.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDumpthird.Location = new System.Drawing.Point(101, 145);
            this.m_TPDateTimeExcelDumpthird.Name = "m_TPDateTimeExcelDumpthird";
            this.m_TPDateTimeExcelDumpthird.ShowUpDown = true;
            this.m_TPDateTimeExcelDumpthird.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDumpthird.TabIndex = 36;
            this.m_TPDateTimeExcelDumpthird.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_TPDateTimeExcelDumpforth
            // 
            this.m_TPDateTimeExcelDumpforth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDumpforth.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDumpforth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_TPDateTimeExcelDumpforth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDumpforth.Location = new System.Drawing.Point(100, 180);
            this.m_TPDateTimeExcelDumpforth.Name = "m_TPDateTimeExcelDumpforth";
            this.m_TPDateTimeExcelDumpforth.ShowUpDown = true;
            this.m_TPDateTimeExcelDumpforth.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDumpforth.TabIndex = 35;
            this.m_TPDateTimeExcelDumpforth.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelSelectDateTimesecond
            // 
            this.m_LabelSelectDateTimesecond.AutoSize = true;
            this.m_LabelSelectDateTimesecond.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTimesecond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTimesecond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelSelectDateTimesecond.Location = new System.Drawing.Point(6, 122);
            this.m_LabelSelectDateTimesecond.Name = "m_LabelSelectDateTimesecond";
            this.m_LabelSelectDateTimesecond.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTimesecond.TabIndex = 34;
            this.m_LabelSelectDateTimesecond.Text = "Select Time 3:";
            // 
            // m_LabelSelectDateTimethird
            // 
            this.m_LabelSelectDateTimethird.AutoSize = true;
            this.m_LabelSelectDateTimethird.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTimethird.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTimethird.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelSelectDateTimethird.Location = new System.Drawing.Point(6, 151);
            this.m_LabelSelectDateTimethird.Name = "m_LabelSelectDateTimethird";
            this.m_LabelSelectDateTimethird.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTimethird.TabIndex = 33;
            this.m_LabelSelectDateTimethird.Text = "Select Time 4:";
            // 
            // m_LabelSelectDateTimeforth
            // 
            this.m_LabelSelectDateTimeforth.AutoSize = true;
            this.m_LabelSelectDateTimeforth.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTimeforth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTimeforth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelSelectDateTimeforth.Location = new System.Drawing.Point(6, 180);
            this.m_LabelSelectDateTimeforth.Name = "m_LabelSelectDateTimeforth";
            this.m_LabelSelectDateTimeforth.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTimeforth.TabIndex = 32;
            this.m_LabelSelectDateTimeforth.Text = "Select Time 5:";
            // 
            // m_LabelSelectDateTimefirst
            // 
            this.m_LabelSelectDateTimefirst.AutoSize = true;
            this.m_LabelSelectDateTimefirst.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTimefirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTimefirst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelSelectDateTimefirst.Location = new System.Drawing.Point(6, 90);
            this.m_LabelSelectDateTimefirst.Name = "m_LabelSelectDateTimefirst";
            this.m_LabelSelectDateTimefirst.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTimefirst.TabIndex = 31;
            this.m_LabelSelectDateTimefirst.Text = "Select Time 2:";
            // 
            // cLorvaDexLabel4
            // 
            this.cLorvaDexLabel4.AutoSize = true;
            this.cLorvaDexLabel4.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cLorvaDexLabel4.Location = new System.Drawing.Point(164, 92);
            this.cLorvaDexLabel4.Name = "cLorvaDexLabel4";
            this.cLorvaDexLabel4.Size = new System.Drawing.Size(81, 13);
            this.cLorvaDexLabel4.TabIndex = 30;
            this.cLorvaDexLabel4.Text = "* 24 hrs format";
            // 
            // cLorvaDexLabel3
            // 
            this.cLorvaDexLabel3.AutoSize = true;
            this.cLorvaDexLabel3.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cLorvaDexLabel3.Location = new System.Drawing.Point(163, 58);
            this.cLorvaDexLabel3.Name = "cLorvaDexLabel3";
            this.cLorvaDexLabel3.Size = new System.Drawing.Size(81, 13);
            this.cLorvaDexLabel3.TabIndex = 29;
            this.cLorvaDexLabel3.Text = "* 24 hrs format";
            // 
            // m_TPDateTimeExcelDumpfirst
            // 
            this.m_TPDateTimeExcelDumpfirst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDumpfirst.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDumpfirst.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_TPDateTimeExcelDumpfirst.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDumpfirst.Location = new System.Drawing.Point(101, 84);
            this.m_TPDateTimeExcelDumpfirst.Name = "m_TPDateTimeExcelDumpfirst";
            this.m_TPDateTimeExcelDumpfirst.ShowUpDown = true;
            this.m_TPDateTimeExcelDumpfirst.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDumpfirst.TabIndex = 28;
            this.m_TPDateTimeExcelDumpfirst.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LblSelectDumpPath
            // 
            this.m_LblSelectDumpPath.AutoSize = true;
            this.m_LblSelectDumpPath.BackColor = System.Drawing.Color.Transparent;
            this.m_LblSelectDumpPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSelectDumpPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LblSelectDumpPath.Location = new System.Drawing.Point(6, 21);
            this.m_LblSelectDumpPath.Name = "m_LblSelectDumpPath";
            this.m_LblSelectDumpPath.Size = new System.Drawing.Size(68, 13);
            this.m_LblSelectDumpPath.TabIndex = 24;
            this.m_LblSelectDumpPath.Text = "Select Path :";
            // 
            // m_BtnSelectDumpPath
            // 
            this.m_BtnSelectDumpPath.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectDumpPath.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSelectDumpPath.Location = new System.Drawing.Point(346, 18);
            this.m_BtnSelectDumpPath.Name = "m_BtnSelectDumpPath";
            this.m_BtnSelectDumpPath.Size = new System.Drawing.Size(27, 21);
            this.m_BtnSelectDumpPath.TabIndex = 23;
            this.m_BtnSelectDumpPath.Text = "...";
            this.m_BtnSelectDumpPath.UseVisualStyleBackColor = true;
            this.m_BtnSelectDumpPath.Click += new System.EventHandler(this.m_BtnSelectDumpPath_Click);
            // 
            // m_TxtSelectedDumpPath
            // 
            this.m_TxtSelectedDumpPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtSelectedDumpPath.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtSelectedDumpPath.Location = new System.Drawing.Point(100, 18);
            this.m_TxtSelectedDumpPath.Name = "m_TxtSelectedDumpPath";
            this.m_TxtSelectedDumpPath.ReadOnly = true;
            this.m_TxtSelectedDumpPath.Size = new System.Drawing.Size(243, 21);
            this.m_TxtSelectedDumpPath.TabIndex = 22;
            // 
            // m_TPComboBoxDumpForexReport
            // 
            this.m_TPComboBoxDumpForexReport.CheckOnClick = true;
            this.m_TPComboBoxDumpForexReport.DisplayMember = "Name";
            this.m_TPComboBoxDumpForexReport.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxDumpForexReport.DropDownHeight = 1;
            this.m_TPComboBoxDumpForexReport.FormattingEnabled = true;
            this.m_TPComboBoxDumpForexReport.IntegralHeight = false;
            this.m_TPComboBoxDumpForexReport.Location = new System.Drawing.Point(98, 253);
            this.m_TPComboBoxDumpForexReport.MaxDropDownItems = 10;
        }
		#endregion
    }
}
