/*
 * Sets the layout and fonts of the ATR, TEMA, DEMA, stock screener, Parabolic SAR and ADX report
 * panels, places their child controls, and connects each panel's condition and input combo boxes
 * to change handlers.
 */
using System;
using TickerPlant_UI;
using FennoRel;
using System.Windows.Forms;
using TickerPlant_QueryModule;
using TickerPlant_MCX;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        #region Designer Code
        /// <summary>
        /// Every control field used here must already exist before this runs, or the first property
        /// assignment throws a NullReferenceException.
        /// </summary>
        private void InitializeComponentPart13()
        {
            this.m_panelReportATR.Controls.Add(this.comboBox5);
            this.m_panelReportATR.Controls.Add(this.m_labelReportATRMovAvgPeriod);
            this.m_panelReportATR.Controls.Add(this.label7);
            this.m_panelReportATR.Controls.Add(this.m_labelReprotATRPeriod);
            this.m_panelReportATR.Controls.Add(this.m_labelReportATRFreq);
            this.m_panelReportATR.Controls.Add(this.m_comboBoxReportATRCondition);
            this.m_panelReportATR.Location = new System.Drawing.Point(41, 17);
            this.m_panelReportATR.Name = "m_panelReportATR";
            this.m_panelReportATR.Size = new System.Drawing.Size(49, 37);
            this.m_panelReportATR.TabIndex = 13;
            // 
            // m_comboBoxReportATRMovAvg
            // 

            this.m_comboBoxReportATRMovAvg.CausesValidation = false;
            this.m_comboBoxReportATRMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportATRMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportATRMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportATRMovAvg.FormattingEnabled = true;
            this.m_comboBoxReportATRMovAvg.Location = new System.Drawing.Point(300, 47);
            this.m_comboBoxReportATRMovAvg.Name = "m_comboBoxReportATRMovAvg";
            this.m_comboBoxReportATRMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportATRMovAvg.TabIndex = 6;
            // 
            // m_labelReportATRMovAvg
            // 
            this.m_labelReportATRMovAvg.AutoSize = true;
            this.m_labelReportATRMovAvg.CausesValidation = false;
            this.m_labelReportATRMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_labelReportATRMovAvg.Location = new System.Drawing.Point(241, 52);
            this.m_labelReportATRMovAvg.Name = "m_labelReportATRMovAvg";
            this.m_labelReportATRMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_labelReportATRMovAvg.TabIndex = 56;
            this.m_labelReportATRMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxReportATRZPercent
            // 
            this.m_TextBoxReportATRZPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportATRZPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportATRZPercent.Location = new System.Drawing.Point(84, 92);
            this.m_TextBoxReportATRZPercent.MaxLength = 4;
            this.m_TextBoxReportATRZPercent.Name = "m_TextBoxReportATRZPercent";
            this.m_TextBoxReportATRZPercent.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportATRZPercent.TabIndex = 9;
            // 
            // m_TextBoxReportATRMovAvgPeriod
            // 
            this.m_TextBoxReportATRMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportATRMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportATRMovAvgPeriod.Location = new System.Drawing.Point(380, 75);
            this.m_TextBoxReportATRMovAvgPeriod.MaxLength = 4;
            this.m_TextBoxReportATRMovAvgPeriod.Name = "m_TextBoxReportATRMovAvgPeriod";
            this.m_TextBoxReportATRMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportATRMovAvgPeriod.TabIndex = 8;
            // 
            // m_TextBoxReportATRPeriod
            // 
            this.m_TextBoxReportATRPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportATRPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportATRPeriod.Location = new System.Drawing.Point(84, 67);
            this.m_TextBoxReportATRPeriod.MaxLength = 4;
            this.m_TextBoxReportATRPeriod.Name = "m_TextBoxReportATRPeriod";
            this.m_TextBoxReportATRPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportATRPeriod.TabIndex = 4;
            // 
            // m_labelReportZPercent
            // 
            this.m_labelReportZPercent.AutoSize = true;
            this.m_labelReportZPercent.CausesValidation = false;
            this.m_labelReportZPercent.ForeColor = System.Drawing.Color.White;
            this.m_labelReportZPercent.Location = new System.Drawing.Point(27, 94);
            this.m_labelReportZPercent.Name = "m_labelReportZPercent";
            this.m_labelReportZPercent.Size = new System.Drawing.Size(25, 13);
            this.m_labelReportZPercent.TabIndex = 54;
            this.m_labelReportZPercent.Text = "Z %";
            // 
            // m_comboBoxReportATRFreq
            // 
            this.m_comboBoxReportATRFreq.CausesValidation = false;
            this.m_comboBoxReportATRFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportATRFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportATRFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportATRFreq.FormattingEnabled = true;
            this.m_comboBoxReportATRFreq.Location = new System.Drawing.Point(84, 42);
            this.m_comboBoxReportATRFreq.Name = "m_comboBoxReportATRFreq";
            this.m_comboBoxReportATRFreq.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportATRFreq.TabIndex = 2;
            // 
            // comboBox5
            // 
            this.comboBox5.CausesValidation = false;
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new System.Drawing.Point(380, 76);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(59, 21);
            this.comboBox5.TabIndex = 7;
            this.comboBox5.Visible = false;
            // 
            // m_labelReportATRMovAvgPeriod
            // 
            this.m_labelReportATRMovAvgPeriod.AutoSize = true;
            this.m_labelReportATRMovAvgPeriod.CausesValidation = false;
            this.m_labelReportATRMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_labelReportATRMovAvgPeriod.Location = new System.Drawing.Point(297, 78);
            this.m_labelReportATRMovAvgPeriod.Name = "m_labelReportATRMovAvgPeriod";
            this.m_labelReportATRMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_labelReportATRMovAvgPeriod.TabIndex = 52;
            this.m_labelReportATRMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.CausesValidation = false;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(297, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 51;
            this.label7.Text = "Mov.Avg Input";
            this.label7.Visible = false;
            // 
            // m_labelReprotATRPeriod
            // 
            this.m_labelReprotATRPeriod.AutoSize = true;
            this.m_labelReprotATRPeriod.CausesValidation = false;
            this.m_labelReprotATRPeriod.ForeColor = System.Drawing.Color.White;
            this.m_labelReprotATRPeriod.Location = new System.Drawing.Point(23, 67);
            this.m_labelReprotATRPeriod.Name = "m_labelReprotATRPeriod";
            this.m_labelReprotATRPeriod.Size = new System.Drawing.Size(62, 13);
            this.m_labelReprotATRPeriod.TabIndex = 50;
            this.m_labelReprotATRPeriod.Text = "ATR Period";
            // 
            // m_labelReportATRFreq
            // 
            this.m_labelReportATRFreq.AutoSize = true;
            this.m_labelReportATRFreq.CausesValidation = false;
            this.m_labelReportATRFreq.ForeColor = System.Drawing.Color.White;
            this.m_labelReportATRFreq.Location = new System.Drawing.Point(24, 44);
            this.m_labelReportATRFreq.Name = "m_labelReportATRFreq";
            this.m_labelReportATRFreq.Size = new System.Drawing.Size(54, 13);
            this.m_labelReportATRFreq.TabIndex = 48;
            this.m_labelReportATRFreq.Text = "Data Freq";
            // 
            // m_comboBoxReportATRCondition
            // 
            this.m_comboBoxReportATRCondition.CausesValidation = false;
            this.m_comboBoxReportATRCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportATRCondition.FormattingEnabled = true;
            this.m_comboBoxReportATRCondition.Location = new System.Drawing.Point(24, 16);
            this.m_comboBoxReportATRCondition.Name = "m_comboBoxReportATRCondition";
            this.m_comboBoxReportATRCondition.Size = new System.Drawing.Size(419, 21);
            this.m_comboBoxReportATRCondition.TabIndex = 1;
            this.m_comboBoxReportATRCondition.SelectedValueChanged += new System.EventHandler(this.m_comboBoxReportATRCondition_SelectedValueChanged);
            // 
            // m_PanelReportTEMA
            // 
            this.m_PanelReportTEMA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportTEMA.Controls.Add(this.m_comboBoxReportTemaX);
            this.m_PanelReportTEMA.Controls.Add(this.m_comboBoxReportTEMADataFreq);
            this.m_PanelReportTEMA.Controls.Add(this.m_labelReportTEMADataFreq);
            this.m_PanelReportTEMA.Controls.Add(this.m_TextBoxReportTEMAPercentZ);
            this.m_PanelReportTEMA.Controls.Add(this.m_labelReportTEMAPercentZ);
            this.m_PanelReportTEMA.Controls.Add(this.m_comboBoxReportTEMAOHLC);
            this.m_PanelReportTEMA.Controls.Add(this.m_comboBoxReportTemaY);
            this.m_PanelReportTEMA.Controls.Add(this.m_labelReportTemaY);
            this.m_PanelReportTEMA.Controls.Add(this.m_TextBoxReportTEMAPeriodY);
            this.m_PanelReportTEMA.Controls.Add(this.m_TextBoxReportTEMAPeriodX);
            this.m_PanelReportTEMA.Controls.Add(this.comboBox6);
            this.m_PanelReportTEMA.Controls.Add(this.m_labelReportTEMAInputX);
            this.m_PanelReportTEMA.Controls.Add(this.m_comboBoxReportTEMAInputY);
            this.m_PanelReportTEMA.Controls.Add(this.m_comboBoxReportTEMAInputX);
            this.m_PanelReportTEMA.Controls.Add(this.m_labelReportTEMAPeriodY);
            this.m_PanelReportTEMA.Controls.Add(this.m_labelReportTEMAInputY);
            this.m_PanelReportTEMA.Controls.Add(this.m_labelReportTEMAPeriodX);
            this.m_PanelReportTEMA.Controls.Add(this.m_label1ReportTEMAInputX);
            this.m_PanelReportTEMA.Controls.Add(this.m_ComboBoxReportTEMACondition);
            this.m_PanelReportTEMA.Location = new System.Drawing.Point(373, 146);
            this.m_PanelReportTEMA.Name = "m_PanelReportTEMA";
            this.m_PanelReportTEMA.Size = new System.Drawing.Size(61, 27);
            this.m_PanelReportTEMA.TabIndex = 11;
            // 
            // m_comboBoxReportTemaX
            // 
            this.m_comboBoxReportTemaX.CausesValidation = false;
            this.m_comboBoxReportTemaX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportTemaX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportTemaX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportTemaX.FormattingEnabled = true;
            this.m_comboBoxReportTemaX.Location = new System.Drawing.Point(84, 63);
            this.m_comboBoxReportTemaX.Name = "m_comboBoxReportTemaX";
            this.m_comboBoxReportTemaX.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportTemaX.TabIndex = 69;
            // 
            // m_comboBoxReportTEMADataFreq
            // 
            this.m_comboBoxReportTEMADataFreq.CausesValidation = false;
            this.m_comboBoxReportTEMADataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportTEMADataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportTEMADataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportTEMADataFreq.FormattingEnabled = true;
            this.m_comboBoxReportTEMADataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_comboBoxReportTEMADataFreq.Name = "m_comboBoxReportTEMADataFreq";
            this.m_comboBoxReportTEMADataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportTEMADataFreq.TabIndex = 2;
            // 
            // m_labelReportTEMADataFreq
            // 
            this.m_labelReportTEMADataFreq.AutoSize = true;
            this.m_labelReportTEMADataFreq.CausesValidation = false;
            this.m_labelReportTEMADataFreq.ForeColor = System.Drawing.Color.White;
            this.m_labelReportTEMADataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_labelReportTEMADataFreq.Name = "m_labelReportTEMADataFreq";
            this.m_labelReportTEMADataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_labelReportTEMADataFreq.TabIndex = 68;
            this.m_labelReportTEMADataFreq.Text = "Data Freq";
            // 
            // m_TextBoxReportTEMAPercentZ
            // 
            this.m_TextBoxReportTEMAPercentZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportTEMAPercentZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportTEMAPercentZ.Location = new System.Drawing.Point(84, 131);
            this.m_TextBoxReportTEMAPercentZ.MaxLength = 4;
            this.m_TextBoxReportTEMAPercentZ.Name = "m_TextBoxReportTEMAPercentZ";
            this.m_TextBoxReportTEMAPercentZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportTEMAPercentZ.TabIndex = 9;
            // 
            // m_labelReportTEMAPercentZ
            // 
            this.m_labelReportTEMAPercentZ.AutoSize = true;
            this.m_labelReportTEMAPercentZ.CausesValidation = false;
            this.m_labelReportTEMAPercentZ.ForeColor = System.Drawing.Color.White;
            this.m_labelReportTEMAPercentZ.Location = new System.Drawing.Point(24, 135);
            this.m_labelReportTEMAPercentZ.Name = "m_labelReportTEMAPercentZ";
            this.m_labelReportTEMAPercentZ.Size = new System.Drawing.Size(25, 13);
            this.m_labelReportTEMAPercentZ.TabIndex = 58;
            this.m_labelReportTEMAPercentZ.Text = "Z %";
            // 
            // m_comboBoxReportTEMAOHLC
            // 
            this.m_comboBoxReportTEMAOHLC.CausesValidation = false;
            this.m_comboBoxReportTEMAOHLC.Enabled = false;
            this.m_comboBoxReportTEMAOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportTEMAOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportTEMAOHLC.FormattingEnabled = true;
            this.m_comboBoxReportTEMAOHLC.Location = new System.Drawing.Point(84, 63);
            this.m_comboBoxReportTEMAOHLC.Name = "m_comboBoxReportTEMAOHLC";
            this.m_comboBoxReportTEMAOHLC.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportTEMAOHLC.TabIndex = 3;
            // 
            // m_comboBoxReportTemaY
            // 
            this.m_comboBoxReportTemaY.CausesValidation = false;
            this.m_comboBoxReportTemaY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportTemaY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportTemaY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportTemaY.FormattingEnabled = true;
            this.m_comboBoxReportTemaY.Location = new System.Drawing.Point(300, 40);
            this.m_comboBoxReportTemaY.Name = "m_comboBoxReportTemaY";
            this.m_comboBoxReportTemaY.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportTemaY.TabIndex = 4;
            // 
            // m_labelReportTemaY
            // 
            this.m_labelReportTemaY.AutoSize = true;
            this.m_labelReportTemaY.CausesValidation = false;
            this.m_labelReportTemaY.ForeColor = System.Drawing.Color.White;
            this.m_labelReportTemaY.Location = new System.Drawing.Point(241, 44);
            this.m_labelReportTemaY.Name = "m_labelReportTemaY";
            this.m_labelReportTemaY.Size = new System.Drawing.Size(17, 13);
            this.m_labelReportTemaY.TabIndex = 56;
            this.m_labelReportTemaY.Text = " Y";
            // 
            // m_TextBoxReportTEMAPeriodY
            // 
            this.m_TextBoxReportTEMAPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportTEMAPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportTEMAPeriodY.Location = new System.Drawing.Point(384, 86);
            this.m_TextBoxReportTEMAPeriodY.MaxLength = 4;
            this.m_TextBoxReportTEMAPeriodY.Name = "m_TextBoxReportTEMAPeriodY";
            this.m_TextBoxReportTEMAPeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportTEMAPeriodY.TabIndex = 8;
            // 
            // m_TextBoxReportTEMAPeriodX
            // 
            this.m_TextBoxReportTEMAPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportTEMAPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportTEMAPeriodX.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportTEMAPeriodX.MaxLength = 4;
            this.m_TextBoxReportTEMAPeriodX.Name = "m_TextBoxReportTEMAPeriodX";
            this.m_TextBoxReportTEMAPeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportTEMAPeriodX.TabIndex = 7;
            // 
            // comboBox6
            // 
            this.comboBox6.CausesValidation = false;
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new System.Drawing.Point(84, 63);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(143, 21);
            this.comboBox6.TabIndex = 3;
            // 
            // m_labelReportTEMAInputX
            // 
            this.m_labelReportTEMAInputX.AutoSize = true;
            this.m_labelReportTEMAInputX.CausesValidation = false;
            this.m_labelReportTEMAInputX.ForeColor = System.Drawing.Color.White;
            this.m_labelReportTEMAInputX.Location = new System.Drawing.Point(24, 67);
            this.m_labelReportTEMAInputX.Name = "m_labelReportTEMAInputX";
            this.m_labelReportTEMAInputX.Size = new System.Drawing.Size(17, 13);
            this.m_labelReportTEMAInputX.TabIndex = 53;
            this.m_labelReportTEMAInputX.Text = " X";
            // 
            // m_comboBoxReportTEMAInputY
            // 
            this.m_comboBoxReportTEMAInputY.CausesValidation = false;
            this.m_comboBoxReportTEMAInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportTEMAInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportTEMAInputY.FormattingEnabled = true;
            this.m_comboBoxReportTEMAInputY.Location = new System.Drawing.Point(384, 63);
            this.m_comboBoxReportTEMAInputY.Name = "m_comboBoxReportTEMAInputY";
            this.m_comboBoxReportTEMAInputY.Size = new System.Drawing.Size(59, 21);
            this.m_comboBoxReportTEMAInputY.TabIndex = 6;
            // 
            // m_comboBoxReportTEMAInputX
            // 
            this.m_comboBoxReportTEMAInputX.CausesValidation = false;
            this.m_comboBoxReportTEMAInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportTEMAInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportTEMAInputX.FormattingEnabled = true;
            this.m_comboBoxReportTEMAInputX.Location = new System.Drawing.Point(84, 86);
            this.m_comboBoxReportTEMAInputX.Name = "m_comboBoxReportTEMAInputX";
            this.m_comboBoxReportTEMAInputX.Size = new System.Drawing.Size(59, 21);
            this.m_comboBoxReportTEMAInputX.TabIndex = 5;
            this.m_comboBoxReportTEMAInputX.SelectedValueChanged += new System.EventHandler(this.m_comboBoxReportTEMAInputX_SelectedValueChanged);
            // 
            // m_labelReportTEMAPeriodY
            // 
            this.m_labelReportTEMAPeriodY.AutoSize = true;
            this.m_labelReportTEMAPeriodY.CausesValidation = false;
            this.m_labelReportTEMAPeriodY.ForeColor = System.Drawing.Color.White;
            this.m_labelReportTEMAPeriodY.Location = new System.Drawing.Point(325, 90);
            this.m_labelReportTEMAPeriodY.Name = "m_labelReportTEMAPeriodY";
            this.m_labelReportTEMAPeriodY.Size = new System.Drawing.Size(47, 13);
            this.m_labelReportTEMAPeriodY.TabIndex = 52;
            this.m_labelReportTEMAPeriodY.Text = "Period Y";
            // 
            // m_labelReportTEMAInputY
            // 
            this.m_labelReportTEMAInputY.AutoSize = true;
            this.m_labelReportTEMAInputY.CausesValidation = false;
            this.m_labelReportTEMAInputY.ForeColor = System.Drawing.Color.White;
            this.m_labelReportTEMAInputY.Location = new System.Drawing.Point(325, 67);
            this.m_labelReportTEMAInputY.Name = "m_labelReportTEMAInputY";
            this.m_labelReportTEMAInputY.Size = new System.Drawing.Size(44, 13);
            this.m_labelReportTEMAInputY.TabIndex = 51;
            this.m_labelReportTEMAInputY.Text = " Input Y";
            // 
            // m_labelReportTEMAPeriodX
            // 
            this.m_labelReportTEMAPeriodX.AutoSize = true;
            this.m_labelReportTEMAPeriodX.CausesValidation = false;
            this.m_labelReportTEMAPeriodX.ForeColor = System.Drawing.Color.White;
            this.m_labelReportTEMAPeriodX.Location = new System.Drawing.Point(24, 113);
            this.m_labelReportTEMAPeriodX.Name = "m_labelReportTEMAPeriodX";
            this.m_labelReportTEMAPeriodX.Size = new System.Drawing.Size(47, 13);
            this.m_labelReportTEMAPeriodX.TabIndex = 50;
            this.m_labelReportTEMAPeriodX.Text = "Period X";
            // 
            // m_label1ReportTEMAInputX
            // 
            this.m_label1ReportTEMAInputX.AutoSize = true;
            this.m_label1ReportTEMAInputX.CausesValidation = false;
            this.m_label1ReportTEMAInputX.ForeColor = System.Drawing.Color.White;
            this.m_label1ReportTEMAInputX.Location = new System.Drawing.Point(24, 90);
            this.m_label1ReportTEMAInputX.Name = "m_label1ReportTEMAInputX";
            this.m_label1ReportTEMAInputX.Size = new System.Drawing.Size(41, 13);
            this.m_label1ReportTEMAInputX.TabIndex = 49;
            this.m_label1ReportTEMAInputX.Text = "Input X";
            // 
            // m_ComboBoxReportTEMACondition
            // 
            this.m_ComboBoxReportTEMACondition.CausesValidation = false;
            this.m_ComboBoxReportTEMACondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportTEMACondition.FormattingEnabled = true;
            this.m_ComboBoxReportTEMACondition.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportTEMACondition.Name = "m_ComboBoxReportTEMACondition";
            this.m_ComboBoxReportTEMACondition.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportTEMACondition.TabIndex = 1;
            this.m_ComboBoxReportTEMACondition.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportTEMACondition_SelectedValueChanged);
            // 
            // m_PanelReportDEMA
            // 
            this.m_PanelReportDEMA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportDEMA.Controls.Add(this.m_comboBoxReportDemaX);
            this.m_PanelReportDEMA.Controls.Add(this.m_comboBoxReportDEMADataFreq);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportDataFreq);
            this.m_PanelReportDEMA.Controls.Add(this.m_TextBoxReportDEMAPercentZ);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportDEMAPercentZ);
            this.m_PanelReportDEMA.Controls.Add(this.m_comboBoxReportDEMAOHLC);
            this.m_PanelReportDEMA.Controls.Add(this.m_comboBoxReportDemaY);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportDemaY);
            this.m_PanelReportDEMA.Controls.Add(this.m_TextBoxReportDEMAPeriodY);
            this.m_PanelReportDEMA.Controls.Add(this.m_TextBoxReportDEMAPeriodX);
            this.m_PanelReportDEMA.Controls.Add(this.comboBox4);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportDemaX);
            this.m_PanelReportDEMA.Controls.Add(this.m_comboBoxReportDemaInputY);
            this.m_PanelReportDEMA.Controls.Add(this.m_comboBoxReportDemaInputX);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportDemaPeriodY);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportDemaInputY);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportPeriodX);
            this.m_PanelReportDEMA.Controls.Add(this.m_labelReportInputX);
            this.m_PanelReportDEMA.Controls.Add(this.m_ComboBoxReportDEMACondition);
            this.m_PanelReportDEMA.Location = new System.Drawing.Point(373, 114);
            this.m_PanelReportDEMA.Name = "m_PanelReportDEMA";
            this.m_PanelReportDEMA.Size = new System.Drawing.Size(58, 29);
            this.m_PanelReportDEMA.TabIndex = 10;
            // 
            // m_comboBoxReportDemaX
            // 
            this.m_comboBoxReportDemaX.CausesValidation = false;
            this.m_comboBoxReportDemaX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportDemaX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportDemaX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportDemaX.FormattingEnabled = true;
            this.m_comboBoxReportDemaX.Location = new System.Drawing.Point(84, 63);
            this.m_comboBoxReportDemaX.Name = "m_comboBoxReportDemaX";
            this.m_comboBoxReportDemaX.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportDemaX.TabIndex = 69;
            // 
            // m_comboBoxReportDEMADataFreq
            // 
            this.m_comboBoxReportDEMADataFreq.CausesValidation = false;
            this.m_comboBoxReportDEMADataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportDEMADataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportDEMADataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportDEMADataFreq.FormattingEnabled = true;
            this.m_comboBoxReportDEMADataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_comboBoxReportDEMADataFreq.Name = "m_comboBoxReportDEMADataFreq";
            this.m_comboBoxReportDEMADataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportDEMADataFreq.TabIndex = 2;
            // 
            // m_labelReportDataFreq
            // 
            this.m_labelReportDataFreq.AutoSize = true;
            this.m_labelReportDataFreq.CausesValidation = false;
            this.m_labelReportDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_labelReportDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_labelReportDataFreq.Name = "m_labelReportDataFreq";
            this.m_labelReportDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_labelReportDataFreq.TabIndex = 68;
            this.m_labelReportDataFreq.Text = "Data Freq";
            // 
            // m_TextBoxReportDEMAPercentZ
            // 
            this.m_TextBoxReportDEMAPercentZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportDEMAPercentZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportDEMAPercentZ.Location = new System.Drawing.Point(84, 131);
            this.m_TextBoxReportDEMAPercentZ.MaxLength = 4;
            this.m_TextBoxReportDEMAPercentZ.Name = "m_TextBoxReportDEMAPercentZ";
            this.m_TextBoxReportDEMAPercentZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportDEMAPercentZ.TabIndex = 9;
            // 
            // m_labelReportDEMAPercentZ
            // 
            this.m_labelReportDEMAPercentZ.AutoSize = true;
            this.m_labelReportDEMAPercentZ.CausesValidation = false;
            this.m_labelReportDEMAPercentZ.ForeColor = System.Drawing.Color.White;
            this.m_labelReportDEMAPercentZ.Location = new System.Drawing.Point(24, 135);
            this.m_labelReportDEMAPercentZ.Name = "m_labelReportDEMAPercentZ";
            this.m_labelReportDEMAPercentZ.Size = new System.Drawing.Size(25, 13);
            this.m_labelReportDEMAPercentZ.TabIndex = 58;
            this.m_labelReportDEMAPercentZ.Text = "Z %";
            // 
            // m_comboBoxReportDEMAOHLC
            // 
            this.m_comboBoxReportDEMAOHLC.CausesValidation = false;
            this.m_comboBoxReportDEMAOHLC.Enabled = false;
            this.m_comboBoxReportDEMAOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportDEMAOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportDEMAOHLC.FormattingEnabled = true;
            this.m_comboBoxReportDEMAOHLC.Location = new System.Drawing.Point(84, 63);
            this.m_comboBoxReportDEMAOHLC.Name = "m_comboBoxReportDEMAOHLC";
            this.m_comboBoxReportDEMAOHLC.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportDEMAOHLC.TabIndex = 3;
            // 
            // m_comboBoxReportDemaY
            // 
            this.m_comboBoxReportDemaY.CausesValidation = false;
            this.m_comboBoxReportDemaY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportDemaY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_comboBoxReportDemaY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportDemaY.FormattingEnabled = true;
            this.m_comboBoxReportDemaY.Location = new System.Drawing.Point(300, 40);
            this.m_comboBoxReportDemaY.Name = "m_comboBoxReportDemaY";
            this.m_comboBoxReportDemaY.Size = new System.Drawing.Size(143, 21);
            this.m_comboBoxReportDemaY.TabIndex = 4;
            // 
            // m_labelReportDemaY
            // 
            this.m_labelReportDemaY.AutoSize = true;
            this.m_labelReportDemaY.CausesValidation = false;
            this.m_labelReportDemaY.ForeColor = System.Drawing.Color.White;
            this.m_labelReportDemaY.Location = new System.Drawing.Point(241, 44);
            this.m_labelReportDemaY.Name = "m_labelReportDemaY";
            this.m_labelReportDemaY.Size = new System.Drawing.Size(17, 13);
            this.m_labelReportDemaY.TabIndex = 56;
            this.m_labelReportDemaY.Text = " Y";
            // 
            // m_TextBoxReportDEMAPeriodY
            // 
            this.m_TextBoxReportDEMAPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportDEMAPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportDEMAPeriodY.Location = new System.Drawing.Point(384, 86);
            this.m_TextBoxReportDEMAPeriodY.MaxLength = 4;
            this.m_TextBoxReportDEMAPeriodY.Name = "m_TextBoxReportDEMAPeriodY";
            this.m_TextBoxReportDEMAPeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportDEMAPeriodY.TabIndex = 8;
            // 
            // m_TextBoxReportDEMAPeriodX
            // 
            this.m_TextBoxReportDEMAPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportDEMAPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportDEMAPeriodX.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportDEMAPeriodX.MaxLength = 4;
            this.m_TextBoxReportDEMAPeriodX.Name = "m_TextBoxReportDEMAPeriodX";
            this.m_TextBoxReportDEMAPeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportDEMAPeriodX.TabIndex = 7;
            // 
            // comboBox4
            // 
            this.comboBox4.CausesValidation = false;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(84, 63);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(143, 21);
            this.comboBox4.TabIndex = 3;
            // 
            // m_labelReportDemaX
            // 
            this.m_labelReportDemaX.AutoSize = true;
            this.m_labelReportDemaX.CausesValidation = false;
            this.m_labelReportDemaX.ForeColor = System.Drawing.Color.White;
            this.m_labelReportDemaX.Location = new System.Drawing.Point(24, 67);
            this.m_labelReportDemaX.Name = "m_labelReportDemaX";
            this.m_labelReportDemaX.Size = new System.Drawing.Size(17, 13);
            this.m_labelReportDemaX.TabIndex = 53;
            this.m_labelReportDemaX.Text = " X";
            // 
            // m_comboBoxReportDemaInputY
            // 
            this.m_comboBoxReportDemaInputY.CausesValidation = false;
            this.m_comboBoxReportDemaInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportDemaInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportDemaInputY.FormattingEnabled = true;
            this.m_comboBoxReportDemaInputY.Location = new System.Drawing.Point(384, 63);
            this.m_comboBoxReportDemaInputY.Name = "m_comboBoxReportDemaInputY";
            this.m_comboBoxReportDemaInputY.Size = new System.Drawing.Size(59, 21);
            this.m_comboBoxReportDemaInputY.TabIndex = 6;
            // 
            // m_comboBoxReportDemaInputX
            // 
            this.m_comboBoxReportDemaInputX.CausesValidation = false;
            this.m_comboBoxReportDemaInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReportDemaInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_comboBoxReportDemaInputX.FormattingEnabled = true;
            this.m_comboBoxReportDemaInputX.Location = new System.Drawing.Point(84, 86);
            this.m_comboBoxReportDemaInputX.Name = "m_comboBoxReportDemaInputX";
            this.m_comboBoxReportDemaInputX.Size = new System.Drawing.Size(59, 21);
            this.m_comboBoxReportDemaInputX.TabIndex = 5;
            this.m_comboBoxReportDemaInputX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportDEMAInputX_SelectedValueChanged);
            // 
            // m_labelReportDemaPeriodY
            // 
            this.m_labelReportDemaPeriodY.AutoSize = true;
            this.m_labelReportDemaPeriodY.CausesValidation = false;
            this.m_labelReportDemaPeriodY.ForeColor = System.Drawing.Color.White;
            this.m_labelReportDemaPeriodY.Location = new System.Drawing.Point(325, 90);
            this.m_labelReportDemaPeriodY.Name = "m_labelReportDemaPeriodY";
            this.m_labelReportDemaPeriodY.Size = new System.Drawing.Size(47, 13);
            this.m_labelReportDemaPeriodY.TabIndex = 52;
            this.m_labelReportDemaPeriodY.Text = "Period Y";
            // 
            // m_labelReportDemaInputY
            // 
            this.m_labelReportDemaInputY.AutoSize = true;
            this.m_labelReportDemaInputY.CausesValidation = false;
            this.m_labelReportDemaInputY.ForeColor = System.Drawing.Color.White;
            this.m_labelReportDemaInputY.Location = new System.Drawing.Point(325, 67);
            this.m_labelReportDemaInputY.Name = "m_labelReportDemaInputY";
            this.m_labelReportDemaInputY.Size = new System.Drawing.Size(41, 13);
            this.m_labelReportDemaInputY.TabIndex = 51;
            this.m_labelReportDemaInputY.Text = "Input Y";
            // 
            // m_labelReportPeriodX
            // 
            this.m_labelReportPeriodX.AutoSize = true;
            this.m_labelReportPeriodX.CausesValidation = false;
            this.m_labelReportPeriodX.ForeColor = System.Drawing.Color.White;
            this.m_labelReportPeriodX.Location = new System.Drawing.Point(24, 113);
            this.m_labelReportPeriodX.Name = "m_labelReportPeriodX";
            this.m_labelReportPeriodX.Size = new System.Drawing.Size(47, 13);
            this.m_labelReportPeriodX.TabIndex = 50;
            this.m_labelReportPeriodX.Text = "Period X";
            // 
            // m_labelReportInputX
            // 
            this.m_labelReportInputX.AutoSize = true;
            this.m_labelReportInputX.CausesValidation = false;
            this.m_labelReportInputX.ForeColor = System.Drawing.Color.White;
            this.m_labelReportInputX.Location = new System.Drawing.Point(24, 90);
            this.m_labelReportInputX.Name = "m_labelReportInputX";
            this.m_labelReportInputX.Size = new System.Drawing.Size(41, 13);
            this.m_labelReportInputX.TabIndex = 49;
            this.m_labelReportInputX.Text = "Input X";
            // 
            // m_ComboBoxReportDEMACondition
            // 
            this.m_ComboBoxReportDEMACondition.CausesValidation = false;
            this.m_ComboBoxReportDEMACondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportDEMACondition.FormattingEnabled = true;
            this.m_ComboBoxReportDEMACondition.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportDEMACondition.Name = "m_ComboBoxReportDEMACondition";
            this.m_ComboBoxReportDEMACondition.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportDEMACondition.TabIndex = 1;
            this.m_ComboBoxReportDEMACondition.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportDEMACondition_SelectedValueChanged);
            // 
            // m_PanelReportStockScreener
            // 
            this.m_PanelReportStockScreener.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportStockScreener.Controls.Add(this.m_TextBoxReportStockScreenerMax);
            this.m_PanelReportStockScreener.Controls.Add(this.m_LabelReportStockScreenerMax);
            this.m_PanelReportStockScreener.Controls.Add(this.m_TextBoxReportStockScreenerMin);
            this.m_PanelReportStockScreener.Controls.Add(this.m_LabelReportStockScreenerMin);
            this.m_PanelReportStockScreener.Controls.Add(this.m_ComboBoxReportStockScreenerConditions);
            this.m_PanelReportStockScreener.Location = new System.Drawing.Point(373, 82);
            this.m_PanelReportStockScreener.Name = "m_PanelReportStockScreener";
            this.m_PanelReportStockScreener.Size = new System.Drawing.Size(50, 26);
            this.m_PanelReportStockScreener.TabIndex = 9;
            // 
            // m_TextBoxReportStockScreenerMax
            // 
            this.m_TextBoxReportStockScreenerMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportStockScreenerMax.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportStockScreenerMax.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportStockScreenerMax.MaxLength = 8;
            this.m_TextBoxReportStockScreenerMax.Name = "m_TextBoxReportStockScreenerMax";
            this.m_TextBoxReportStockScreenerMax.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportStockScreenerMax.TabIndex = 68;
            // 
            // m_LabelReportStockScreenerMax
            // 
            this.m_LabelReportStockScreenerMax.AutoSize = true;
            this.m_LabelReportStockScreenerMax.CausesValidation = false;
            this.m_LabelReportStockScreenerMax.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportStockScreenerMax.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportStockScreenerMax.Name = "m_LabelReportStockScreenerMax";
            this.m_LabelReportStockScreenerMax.Size = new System.Drawing.Size(57, 13);
            this.m_LabelReportStockScreenerMax.TabIndex = 69;
            this.m_LabelReportStockScreenerMax.Text = "Max Value";
            // 
            // m_TextBoxReportStockScreenerMin
            // 
            this.m_TextBoxReportStockScreenerMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportStockScreenerMin.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportStockScreenerMin.Location = new System.Drawing.Point(84, 40);
            this.m_TextBoxReportStockScreenerMin.MaxLength = 8;
            this.m_TextBoxReportStockScreenerMin.Name = "m_TextBoxReportStockScreenerMin";
            this.m_TextBoxReportStockScreenerMin.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportStockScreenerMin.TabIndex = 5;
            // 
            // m_LabelReportStockScreenerMin
            // 
            this.m_LabelReportStockScreenerMin.AutoSize = true;
            this.m_LabelReportStockScreenerMin.CausesValidation = false;
            this.m_LabelReportStockScreenerMin.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportStockScreenerMin.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportStockScreenerMin.Name = "m_LabelReportStockScreenerMin";
            this.m_LabelReportStockScreenerMin.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportStockScreenerMin.TabIndex = 67;
            this.m_LabelReportStockScreenerMin.Text = "Min Value";
            // 
            // m_ComboBoxReportStockScreenerConditions
            // 
            this.m_ComboBoxReportStockScreenerConditions.CausesValidation = false;
            this.m_ComboBoxReportStockScreenerConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportStockScreenerConditions.FormattingEnabled = true;
            this.m_ComboBoxReportStockScreenerConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportStockScreenerConditions.Name = "m_ComboBoxReportStockScreenerConditions";
            this.m_ComboBoxReportStockScreenerConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportStockScreenerConditions.TabIndex = 1;
            this.m_ComboBoxReportStockScreenerConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportStockScreenerConditions_SelectedValueChanged);
            // 
            // m_PanelReportParabolicSAR
            // 
            this.m_PanelReportParabolicSAR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_ComboBoxReportParaSARMaxAcc);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_ComboBoxReportParaSARMinAcc);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_LabelReportParaSARMaxAcc);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_TextBoxReportParaSARAccStep);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_LabelReportParaSARAccStep);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_LabelReportParaSARMinAcc);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_TextBoxReportParaSARPercentageZ);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_LabelReportParaSARPercentage);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_ComboBoxReportParaSARDataFreq);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_ComboBoxReportParaSARFieldType);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_LabelReportParaSARDataFreq);
            this.m_PanelReportParabolicSAR.Controls.Add(this.m_ComboBoxReportParaSARConditions);
            this.m_PanelReportParabolicSAR.Location = new System.Drawing.Point(373, 55);
            this.m_PanelReportParabolicSAR.Name = "m_PanelReportParabolicSAR";
            this.m_PanelReportParabolicSAR.Size = new System.Drawing.Size(50, 26);
            this.m_PanelReportParabolicSAR.TabIndex = 1;
            // 
            // m_ComboBoxReportParaSARMaxAcc
            // 
            this.m_ComboBoxReportParaSARMaxAcc.CausesValidation = false;
            this.m_ComboBoxReportParaSARMaxAcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportParaSARMaxAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportParaSARMaxAcc.FormattingEnabled = true;
            this.m_ComboBoxReportParaSARMaxAcc.Location = new System.Drawing.Point(384, 63);
            this.m_ComboBoxReportParaSARMaxAcc.Name = "m_ComboBoxReportParaSARMaxAcc";
            this.m_ComboBoxReportParaSARMaxAcc.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportParaSARMaxAcc.TabIndex = 71;
            // 
            // m_ComboBoxReportParaSARMinAcc
            // 
            this.m_ComboBoxReportParaSARMinAcc.CausesValidation = false;
            this.m_ComboBoxReportParaSARMinAcc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportParaSARMinAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportParaSARMinAcc.FormattingEnabled = true;
            this.m_ComboBoxReportParaSARMinAcc.Location = new System.Drawing.Point(384, 40);
            this.m_ComboBoxReportParaSARMinAcc.Name = "m_ComboBoxReportParaSARMinAcc";
            this.m_ComboBoxReportParaSARMinAcc.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportParaSARMinAcc.TabIndex = 70;
            // 
            // m_LabelReportParaSARMaxAcc
            // 
            this.m_LabelReportParaSARMaxAcc.AutoSize = true;
            this.m_LabelReportParaSARMaxAcc.CausesValidation = false;
            this.m_LabelReportParaSARMaxAcc.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportParaSARMaxAcc.Location = new System.Drawing.Point(325, 67);
            this.m_LabelReportParaSARMaxAcc.Name = "m_LabelReportParaSARMaxAcc";
            this.m_LabelReportParaSARMaxAcc.Size = new System.Drawing.Size(49, 13);
            this.m_LabelReportParaSARMaxAcc.TabIndex = 69;
            this.m_LabelReportParaSARMaxAcc.Text = "Max Acc";
            // 
            // m_TextBoxReportParaSARAccStep
            // 
            this.m_TextBoxReportParaSARAccStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportParaSARAccStep.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportParaSARAccStep.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportParaSARAccStep.MaxLength = 4;
            this.m_TextBoxReportParaSARAccStep.Name = "m_TextBoxReportParaSARAccStep";
            this.m_TextBoxReportParaSARAccStep.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportParaSARAccStep.TabIndex = 5;
            // 
            // m_LabelReportParaSARAccStep
            // 
            this.m_LabelReportParaSARAccStep.AutoSize = true;
            this.m_LabelReportParaSARAccStep.CausesValidation = false;
            this.m_LabelReportParaSARAccStep.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportParaSARAccStep.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportParaSARAccStep.Name = "m_LabelReportParaSARAccStep";
            this.m_LabelReportParaSARAccStep.Size = new System.Drawing.Size(51, 13);
            this.m_LabelReportParaSARAccStep.TabIndex = 67;
            this.m_LabelReportParaSARAccStep.Text = "Acc Step";
            // 
            // m_LabelReportParaSARMinAcc
            // 
            this.m_LabelReportParaSARMinAcc.AutoSize = true;
            this.m_LabelReportParaSARMinAcc.CausesValidation = false;
            this.m_LabelReportParaSARMinAcc.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportParaSARMinAcc.Location = new System.Drawing.Point(325, 44);
            this.m_LabelReportParaSARMinAcc.Name = "m_LabelReportParaSARMinAcc";
            this.m_LabelReportParaSARMinAcc.Size = new System.Drawing.Size(46, 13);
            this.m_LabelReportParaSARMinAcc.TabIndex = 65;
            this.m_LabelReportParaSARMinAcc.Text = "Min Acc";
            // 
            // m_TextBoxReportParaSARPercentageZ
            // 
            this.m_TextBoxReportParaSARPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportParaSARPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportParaSARPercentageZ.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxReportParaSARPercentageZ.MaxLength = 4;
            this.m_TextBoxReportParaSARPercentageZ.Name = "m_TextBoxReportParaSARPercentageZ";
            this.m_TextBoxReportParaSARPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportParaSARPercentageZ.TabIndex = 8;
            // 
            // m_LabelReportParaSARPercentage
            // 
            this.m_LabelReportParaSARPercentage.AutoSize = true;
            this.m_LabelReportParaSARPercentage.CausesValidation = false;
            this.m_LabelReportParaSARPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportParaSARPercentage.Location = new System.Drawing.Point(24, 89);
            this.m_LabelReportParaSARPercentage.Name = "m_LabelReportParaSARPercentage";
            this.m_LabelReportParaSARPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportParaSARPercentage.TabIndex = 64;
            this.m_LabelReportParaSARPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportParaSARDataFreq
            // 
            this.m_ComboBoxReportParaSARDataFreq.CausesValidation = false;
            this.m_ComboBoxReportParaSARDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportParaSARDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportParaSARDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportParaSARDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportParaSARDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportParaSARDataFreq.Name = "m_ComboBoxReportParaSARDataFreq";
            this.m_ComboBoxReportParaSARDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportParaSARDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxReportParaSARFieldType
            // 
            this.m_ComboBoxReportParaSARFieldType.CausesValidation = false;
            this.m_ComboBoxReportParaSARFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportParaSARFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportParaSARFieldType.FormattingEnabled = true;
            this.m_ComboBoxReportParaSARFieldType.Location = new System.Drawing.Point(384, 86);
            this.m_ComboBoxReportParaSARFieldType.Name = "m_ComboBoxReportParaSARFieldType";
            this.m_ComboBoxReportParaSARFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportParaSARFieldType.TabIndex = 4;
            this.m_ComboBoxReportParaSARFieldType.Visible = false;
            // 
            // m_LabelReportParaSARDataFreq
            // 
            this.m_LabelReportParaSARDataFreq.AutoSize = true;
            this.m_LabelReportParaSARDataFreq.CausesValidation = false;
            this.m_LabelReportParaSARDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportParaSARDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportParaSARDataFreq.Name = "m_LabelReportParaSARDataFreq";
            this.m_LabelReportParaSARDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportParaSARDataFreq.TabIndex = 61;
            this.m_LabelReportParaSARDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportParaSARConditions
            // 
            this.m_ComboBoxReportParaSARConditions.CausesValidation = false;
            this.m_ComboBoxReportParaSARConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportParaSARConditions.FormattingEnabled = true;
            this.m_ComboBoxReportParaSARConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportParaSARConditions.Name = "m_ComboBoxReportParaSARConditions";
            this.m_ComboBoxReportParaSARConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportParaSARConditions.TabIndex = 1;
            this.m_ComboBoxReportParaSARConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportParaSARConditions_SelectedValueChanged);
            // 
            // m_PanelReportADX
            // 
            this.m_PanelReportADX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportADX.Controls.Add(this.m_TextBoxReportADXValue);
            this.m_PanelReportADX.Controls.Add(this.m_LabelReportADXValue);
            this.m_PanelReportADX.Controls.Add(this.m_ComboBoxReportADXConditions);
            this.m_PanelReportADX.Controls.Add(this.m_TextBoxReportADXPercentageZ);
            this.m_PanelReportADX.Controls.Add(this.m_TextBoxReportADXPeriod);
            this.m_PanelReportADX.Controls.Add(this.m_LabelReportADXPercentage);
            this.m_PanelReportADX.Controls.Add(this.m_ComboBoxReportADXDataFreq);
            this.m_PanelReportADX.Controls.Add(this.m_LabelReportADXPeriod);
            this.m_PanelReportADX.Controls.Add(this.m_LabelReportADXDataFreq);
            this.m_PanelReportADX.Location = new System.Drawing.Point(373, 28);
            this.m_PanelReportADX.Name = "m_PanelReportADX";
            this.m_PanelReportADX.Size = new System.Drawing.Size(50, 26);
            this.m_PanelReportADX.TabIndex = 1;
            // 
            // m_TextBoxReportADXValue
            // 
            this.m_TextBoxReportADXValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportADXValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportADXValue.Location = new System.Drawing.Point(384, 39);
            this.m_TextBoxReportADXValue.MaxLength = 6;
            this.m_TextBoxReportADXValue.Name = "m_TextBoxReportADXValue";
            this.m_TextBoxReportADXValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportADXValue.TabIndex = 64;
            // 
            // m_LabelReportADXValue
            // 
            this.m_LabelReportADXValue.AutoSize = true;
            this.m_LabelReportADXValue.CausesValidation = false;
            this.m_LabelReportADXValue.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportADXValue.Location = new System.Drawing.Point(340, 43);
            this.m_LabelReportADXValue.Name = "m_LabelReportADXValue";
            this.m_LabelReportADXValue.Size = new System.Drawing.Size(34, 13);
            this.m_LabelReportADXValue.TabIndex = 65;
            this.m_LabelReportADXValue.Text = "Value";
            // 
            // m_ComboBoxReportADXConditions
            // 
            this.m_ComboBoxReportADXConditions.CausesValidation = false;
            this.m_ComboBoxReportADXConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportADXConditions.FormattingEnabled = true;
            this.m_ComboBoxReportADXConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportADXConditions.Name = "m_ComboBoxReportADXConditions";
            this.m_ComboBoxReportADXConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportADXConditions.TabIndex = 1;
            this.m_ComboBoxReportADXConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportADXConditions_SelectedValueChanged);
            // 
            // m_TextBoxReportADXPercentageZ
            // 
            this.m_TextBoxReportADXPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportADXPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportADXPercentageZ.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportADXPercentageZ.MaxLength = 4;
            this.m_TextBoxReportADXPercentageZ.Name = "m_TextBoxReportADXPercentageZ";
            this.m_TextBoxReportADXPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportADXPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxReportADXPeriod
            // 
            this.m_TextBoxReportADXPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportADXPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
        }
        #endregion
    }
}
