/*
 * Sets layout, fonts, text and event handlers for the moving average, ATR, RSI, DEMA and TEMA
 * indicator panels.
 */
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Creates no controls, so every field it touches must already be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart5()
         {
        #region  Moving Avg Panel Controls
                    this.m_ComboBoxMovAvgInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxMovAvgInputX.FormattingEnabled = true;
                    this.m_ComboBoxMovAvgInputX.Location = new System.Drawing.Point(84, 86);
                    this.m_ComboBoxMovAvgInputX.Name = "m_ComboBoxMovAvgInputX";
                    this.m_ComboBoxMovAvgInputX.Size = new System.Drawing.Size(59, 21);
                    this.m_ComboBoxMovAvgInputX.TabIndex = 6;
                    this.m_ComboBoxMovAvgInputX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxInputX_SelectedValueChanged);
                    // 
                    // m_LabelMovAvgPeriodY
                    // 
                    this.m_LabelMovAvgPeriodY.AutoSize = true;
                    this.m_LabelMovAvgPeriodY.CausesValidation = false;
                    this.m_LabelMovAvgPeriodY.ForeColor = System.Drawing.Color.White;
                    this.m_LabelMovAvgPeriodY.Location = new System.Drawing.Point(325, 114);
                    this.m_LabelMovAvgPeriodY.Name = "m_LabelMovAvgPeriodY";
                    this.m_LabelMovAvgPeriodY.Size = new System.Drawing.Size(47, 13);
                    this.m_LabelMovAvgPeriodY.TabIndex = 52;
                    this.m_LabelMovAvgPeriodY.Text = "Period Y";
                    // 
                    // m_LabelMovAvgInputY
                    // 
                    this.m_LabelMovAvgInputY.AutoSize = true;
                    this.m_LabelMovAvgInputY.CausesValidation = false;
                    this.m_LabelMovAvgInputY.ForeColor = System.Drawing.Color.White;
                    this.m_LabelMovAvgInputY.Location = new System.Drawing.Point(325, 91);
                    this.m_LabelMovAvgInputY.Name = "m_LabelMovAvgInputY";
                    this.m_LabelMovAvgInputY.Size = new System.Drawing.Size(41, 13);
                    this.m_LabelMovAvgInputY.TabIndex = 51;
                    this.m_LabelMovAvgInputY.Text = "Input Y";
                    // 
                    // m_LabelMovAvgPeriodX
                    // 
                    this.m_LabelMovAvgPeriodX.AutoSize = true;
                    this.m_LabelMovAvgPeriodX.CausesValidation = false;
                    this.m_LabelMovAvgPeriodX.ForeColor = System.Drawing.Color.White;
                    this.m_LabelMovAvgPeriodX.Location = new System.Drawing.Point(24, 113);
                    this.m_LabelMovAvgPeriodX.Name = "m_LabelMovAvgPeriodX";
                    this.m_LabelMovAvgPeriodX.Size = new System.Drawing.Size(47, 13);
                    this.m_LabelMovAvgPeriodX.TabIndex = 50;
                    this.m_LabelMovAvgPeriodX.Text = "Period X";
                    // 
                    // m_LabelMovAvgDataFreq
                    // 
                    this.m_LabelMovAvgDataFreq.AutoSize = true;
                    this.m_LabelMovAvgDataFreq.CausesValidation = false;
                    this.m_LabelMovAvgDataFreq.ForeColor = System.Drawing.Color.White;
                    this.m_LabelMovAvgDataFreq.Location = new System.Drawing.Point(24, 44);
                    this.m_LabelMovAvgDataFreq.Name = "m_LabelMovAvgDataFreq";
                    this.m_LabelMovAvgDataFreq.Size = new System.Drawing.Size(54, 13);
                    this.m_LabelMovAvgDataFreq.TabIndex = 48;
                    this.m_LabelMovAvgDataFreq.Text = "Data Freq";
                    // 
                    // m_LabelMovAvgInputX
                    // 
                    this.m_LabelMovAvgInputX.AutoSize = true;
                    this.m_LabelMovAvgInputX.CausesValidation = false;
                    this.m_LabelMovAvgInputX.ForeColor = System.Drawing.Color.White;
                    this.m_LabelMovAvgInputX.Location = new System.Drawing.Point(24, 90);
                    this.m_LabelMovAvgInputX.Name = "m_LabelMovAvgInputX";
                    this.m_LabelMovAvgInputX.Size = new System.Drawing.Size(41, 13);
                    this.m_LabelMovAvgInputX.TabIndex = 49;
                    this.m_LabelMovAvgInputX.Text = "Input X";
                    // 
                    // m_GBMovAvgQueryIndicator
                    // 
                    this.m_GBMovAvgQueryIndicator.Controls.Add(this.m_RBMovAvgOpenInBar);
                    this.m_GBMovAvgQueryIndicator.Controls.Add(this.m_RBMovAvgRealTime);
                    this.m_GBMovAvgQueryIndicator.Location = new System.Drawing.Point(244, 35);
                    this.m_GBMovAvgQueryIndicator.Name = "m_GBMovAvgQueryIndicator";
                    this.m_GBMovAvgQueryIndicator.Size = new System.Drawing.Size(199, 27);
                    this.m_GBMovAvgQueryIndicator.TabIndex = 3;
                    this.m_GBMovAvgQueryIndicator.TabStop = false;
                    // 
                    // m_RBMovAvgOpenInBar
                    // 
                    this.m_RBMovAvgOpenInBar.AutoSize = true;
                    this.m_RBMovAvgOpenInBar.Location = new System.Drawing.Point(10, 8);
                    this.m_RBMovAvgOpenInBar.Name = "m_RBMovAvgOpenInBar";
                    this.m_RBMovAvgOpenInBar.Size = new System.Drawing.Size(82, 17);
                    this.m_RBMovAvgOpenInBar.TabIndex = 3;
                    this.m_RBMovAvgOpenInBar.TabStop = true;
                    this.m_RBMovAvgOpenInBar.Text = "Open In Bar";
                    this.m_RBMovAvgOpenInBar.UseVisualStyleBackColor = true;
                    this.m_RBMovAvgOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBMovAvgOpenInBar_CheckedChanged);
                    // 
                    // m_RBMovAvgRealTime
                    // 
                    this.m_RBMovAvgRealTime.AutoSize = true;
                    this.m_RBMovAvgRealTime.Location = new System.Drawing.Point(119, 8);
                    this.m_RBMovAvgRealTime.Name = "m_RBMovAvgRealTime";
                    this.m_RBMovAvgRealTime.Size = new System.Drawing.Size(73, 17);
                    this.m_RBMovAvgRealTime.TabIndex = 3;
                    this.m_RBMovAvgRealTime.TabStop = true;
                    this.m_RBMovAvgRealTime.Text = "Real Time";
                    this.m_RBMovAvgRealTime.UseVisualStyleBackColor = true;
                    this.m_RBMovAvgRealTime.CheckedChanged += new System.EventHandler(this.m_RBMovAvgRealTime_CheckedChanged);
                    // 
                    // m_ComboBoxMovAvgOHLC
                    // 
                    this.m_ComboBoxMovAvgOHLC.CausesValidation = false;
                    this.m_ComboBoxMovAvgOHLC.Enabled = false;
                    this.m_ComboBoxMovAvgOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxMovAvgOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxMovAvgOHLC.FormattingEnabled = true;
                    this.m_ComboBoxMovAvgOHLC.Location = new System.Drawing.Point(84, 63);
                    this.m_ComboBoxMovAvgOHLC.Name = "m_ComboBoxMovAvgOHLC";
                    this.m_ComboBoxMovAvgOHLC.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxMovAvgOHLC.TabIndex = 4;
        #endregion
        #region ATR Panel Controls
                    // 
                    // m_PanelATR
                    // 
                    this.m_PanelATR.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)
            | AnchorStyles.Right;
                    this.m_PanelATR.Controls.Add(this.m_LabelATRBarCond);
                    this.m_PanelATR.Controls.Add(this.m_ComboBoxATRBarCond);
                    this.m_PanelATR.Controls.Add(this.m_TextBoxATRNoOfBars);
                    this.m_PanelATR.Controls.Add(this.m_LabelATRNoOfBars);
                    this.m_PanelATR.Controls.Add(this.m_ComboBoxATRMovAvg);
                    this.m_PanelATR.Controls.Add(this.m_LabelATRMovAvg);
                    this.m_PanelATR.Controls.Add(this.m_TextBoxATRPercentageZ);
                    this.m_PanelATR.Controls.Add(this.m_TextBoxATRMovAvgPeriod);
                    this.m_PanelATR.Controls.Add(this.m_TextBoxATRPeriod);
                    this.m_PanelATR.Controls.Add(this.m_LabelATRPercentage);
                    this.m_PanelATR.Controls.Add(this.m_ComboBoxATRDataFreq);
                    this.m_PanelATR.Controls.Add(this.m_ComboBoxATRFieldType);
                    this.m_PanelATR.Controls.Add(this.m_LabelATRMovAvgPeriod);
                    this.m_PanelATR.Controls.Add(this.m_LabelATRFieldType);
                    this.m_PanelATR.Controls.Add(this.m_LabelATRPeriod);
                    this.m_PanelATR.Controls.Add(this.m_LabelATRDataFreq);
                    this.m_PanelATR.Controls.Add(this.m_ComboBoxATRConditions);
                    this.m_PanelATR.Controls.Add(this.m_GBATRRQueryIndicator);
                    this.m_PanelATR.Location = new System.Drawing.Point(2, 6);
                    this.m_PanelATR.Name = "m_PanelATR";
                    this.m_PanelATR.Size = new System.Drawing.Size(65, 32);
                    this.m_PanelATR.TabIndex = 12;
                    // 
                    // m_LabelATRBarCond
                    // 
                    this.m_LabelATRBarCond.AutoSize = true;
                    this.m_LabelATRBarCond.CausesValidation = false;
                    this.m_LabelATRBarCond.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRBarCond.Location = new System.Drawing.Point(271, 118);
                    this.m_LabelATRBarCond.Name = "m_LabelATRBarCond";
                    this.m_LabelATRBarCond.Size = new System.Drawing.Size(54, 13);
                    this.m_LabelATRBarCond.TabIndex = 76;
                    this.m_LabelATRBarCond.Text = "Bar Trend";
                    // 
                    // m_ComboBoxATRBarCond
                    // 
                    this.m_ComboBoxATRBarCond.CausesValidation = false;
                    this.m_ComboBoxATRBarCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxATRBarCond.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxATRBarCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxATRBarCond.FormattingEnabled = true;
                    this.m_ComboBoxATRBarCond.Location = new System.Drawing.Point(328, 113);
                    this.m_ComboBoxATRBarCond.Name = "m_ComboBoxATRBarCond";
                    this.m_ComboBoxATRBarCond.Size = new System.Drawing.Size(115, 21);
                    this.m_ComboBoxATRBarCond.TabIndex = 75;
                    // 
                    // m_TextBoxATRNoOfBars
                    // 
                    this.m_TextBoxATRNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxATRNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxATRNoOfBars.Location = new System.Drawing.Point(84, 130);
                    this.m_TextBoxATRNoOfBars.MaxLength = 4;
                    this.m_TextBoxATRNoOfBars.Name = "m_TextBoxATRNoOfBars";
                    this.m_TextBoxATRNoOfBars.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxATRNoOfBars.TabIndex = 10;
                    this.m_TextBoxATRNoOfBars.TextChanged += new System.EventHandler(this.m_TextBoxATRNoOfBars_TextChanged);
                    this.m_TextBoxATRNoOfBars.LostFocus += new System.EventHandler(this.m_TextBoxATRNoOfBars_LostFocus);
                    // 
                    // m_LabelATRNoOfBars
                    // 
                    this.m_LabelATRNoOfBars.AutoSize = true;
                    this.m_LabelATRNoOfBars.CausesValidation = false;
                    this.m_LabelATRNoOfBars.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRNoOfBars.Location = new System.Drawing.Point(24, 134);
                    this.m_LabelATRNoOfBars.Name = "m_LabelATRNoOfBars";
                    this.m_LabelATRNoOfBars.Size = new System.Drawing.Size(39, 13);
                    this.m_LabelATRNoOfBars.TabIndex = 74;
                    this.m_LabelATRNoOfBars.Text = "N Bars";
                    // 
                    // m_ComboBoxATRMovAvg
                    // 
                    this.m_ComboBoxATRMovAvg.CausesValidation = false;
                    this.m_ComboBoxATRMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxATRMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxATRMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxATRMovAvg.FormattingEnabled = true;
                    this.m_ComboBoxATRMovAvg.Location = new System.Drawing.Point(300, 65);
                    this.m_ComboBoxATRMovAvg.Name = "m_ComboBoxATRMovAvg";
                    this.m_ComboBoxATRMovAvg.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxATRMovAvg.TabIndex = 6;
                    // 
                    // m_LabelATRMovAvg
                    // 
                    this.m_LabelATRMovAvg.AutoSize = true;
                    this.m_LabelATRMovAvg.CausesValidation = false;
                    this.m_LabelATRMovAvg.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRMovAvg.Location = new System.Drawing.Point(241, 67);
                    this.m_LabelATRMovAvg.Name = "m_LabelATRMovAvg";
                    this.m_LabelATRMovAvg.Size = new System.Drawing.Size(50, 13);
                    this.m_LabelATRMovAvg.TabIndex = 56;
                    this.m_LabelATRMovAvg.Text = "Mov.Avg";
                    // 
                    // m_TextBoxATRPercentageZ
                    // 
                    this.m_TextBoxATRPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxATRPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxATRPercentageZ.Location = new System.Drawing.Point(84, 108);
                    this.m_TextBoxATRPercentageZ.MaxLength = 4;
                    this.m_TextBoxATRPercentageZ.Name = "m_TextBoxATRPercentageZ";
                    this.m_TextBoxATRPercentageZ.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxATRPercentageZ.TabIndex = 9;
                    // 
                    // m_TextBoxATRMovAvgPeriod
                    // 
                    this.m_TextBoxATRMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxATRMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxATRMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
                    this.m_TextBoxATRMovAvgPeriod.MaxLength = 4;
                    this.m_TextBoxATRMovAvgPeriod.Name = "m_TextBoxATRMovAvgPeriod";
                    this.m_TextBoxATRMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxATRMovAvgPeriod.TabIndex = 8;
                    // 
                    // m_TextBoxATRPeriod
                    // 
                    this.m_TextBoxATRPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxATRPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxATRPeriod.Location = new System.Drawing.Point(84, 63);
                    this.m_TextBoxATRPeriod.MaxLength = 4;
                    this.m_TextBoxATRPeriod.Name = "m_TextBoxATRPeriod";
                    this.m_TextBoxATRPeriod.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxATRPeriod.TabIndex = 4;
                    // 
                    // m_LabelATRPercentage
                    // 
                    this.m_LabelATRPercentage.AutoSize = true;
                    this.m_LabelATRPercentage.CausesValidation = false;
                    this.m_LabelATRPercentage.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRPercentage.Location = new System.Drawing.Point(24, 112);
                    this.m_LabelATRPercentage.Name = "m_LabelATRPercentage";
                    this.m_LabelATRPercentage.Size = new System.Drawing.Size(25, 13);
                    this.m_LabelATRPercentage.TabIndex = 54;
                    this.m_LabelATRPercentage.Text = "Z %";
                    // 
                    // m_ComboBoxATRDataFreq
                    // 
                    this.m_ComboBoxATRDataFreq.CausesValidation = false;
                    this.m_ComboBoxATRDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxATRDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxATRDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxATRDataFreq.FormattingEnabled = true;
                    this.m_ComboBoxATRDataFreq.Location = new System.Drawing.Point(84, 40);
                    this.m_ComboBoxATRDataFreq.Name = "m_ComboBoxATRDataFreq";
                    this.m_ComboBoxATRDataFreq.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxATRDataFreq.TabIndex = 2;
                    // 
                    // m_ComboBoxATRFieldType
                    // 
                    this.m_ComboBoxATRFieldType.CausesValidation = false;
                    this.m_ComboBoxATRFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxATRFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxATRFieldType.FormattingEnabled = true;
                    this.m_ComboBoxATRFieldType.Location = new System.Drawing.Point(384, 89);
                    this.m_ComboBoxATRFieldType.Name = "m_ComboBoxATRFieldType";
                    this.m_ComboBoxATRFieldType.Size = new System.Drawing.Size(59, 21);
                    this.m_ComboBoxATRFieldType.TabIndex = 7;
                    this.m_ComboBoxATRFieldType.Visible = false;
                    // 
                    // m_LabelATRMovAvgPeriod
                    // 
                    this.m_LabelATRMovAvgPeriod.AutoSize = true;
                    this.m_LabelATRMovAvgPeriod.CausesValidation = false;
                    this.m_LabelATRMovAvgPeriod.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRMovAvgPeriod.Location = new System.Drawing.Point(299, 93);
                    this.m_LabelATRMovAvgPeriod.Name = "m_LabelATRMovAvgPeriod";
                    this.m_LabelATRMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
                    this.m_LabelATRMovAvgPeriod.TabIndex = 52;
                    this.m_LabelATRMovAvgPeriod.Text = "Mov.Avg Period";
                    // 
                    // m_LabelATRFieldType
                    // 
                    this.m_LabelATRFieldType.AutoSize = true;
                    this.m_LabelATRFieldType.CausesValidation = false;
                    this.m_LabelATRFieldType.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRFieldType.Location = new System.Drawing.Point(296, 92);
                    this.m_LabelATRFieldType.Name = "m_LabelATRFieldType";
                    this.m_LabelATRFieldType.Size = new System.Drawing.Size(77, 13);
                    this.m_LabelATRFieldType.TabIndex = 51;
                    this.m_LabelATRFieldType.Text = "Mov.Avg Input";
                    this.m_LabelATRFieldType.Visible = false;
                    // 
                    // m_LabelATRPeriod
                    // 
                    this.m_LabelATRPeriod.AutoSize = true;
                    this.m_LabelATRPeriod.CausesValidation = false;
                    this.m_LabelATRPeriod.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRPeriod.Location = new System.Drawing.Point(24, 67);
                    this.m_LabelATRPeriod.Name = "m_LabelATRPeriod";
                    this.m_LabelATRPeriod.Size = new System.Drawing.Size(62, 13);
                    this.m_LabelATRPeriod.TabIndex = 50;
                    this.m_LabelATRPeriod.Text = "ATR Period";
                    // 
                    // m_LabelATRDataFreq
                    // 
                    this.m_LabelATRDataFreq.AutoSize = true;
                    this.m_LabelATRDataFreq.CausesValidation = false;
                    this.m_LabelATRDataFreq.ForeColor = System.Drawing.Color.White;
                    this.m_LabelATRDataFreq.Location = new System.Drawing.Point(24, 44);
                    this.m_LabelATRDataFreq.Name = "m_LabelATRDataFreq";
                    this.m_LabelATRDataFreq.Size = new System.Drawing.Size(54, 13);
                    this.m_LabelATRDataFreq.TabIndex = 48;
                    this.m_LabelATRDataFreq.Text = "Data Freq";
                    // 
                    // m_ComboBoxATRConditions
                    // 
                    this.m_ComboBoxATRConditions.CausesValidation = false;
                    this.m_ComboBoxATRConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxATRConditions.FormattingEnabled = true;
                    this.m_ComboBoxATRConditions.Location = new System.Drawing.Point(24, 16);
                    this.m_ComboBoxATRConditions.Name = "m_ComboBoxATRConditions";
                    this.m_ComboBoxATRConditions.Size = new System.Drawing.Size(419, 21);
                    this.m_ComboBoxATRConditions.TabIndex = 1;
                    this.m_ComboBoxATRConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxATRConditions_SelectedValueChanged_1);
                    // 
                    // m_GBATRRQueryIndicator
                    // 
                    this.m_GBATRRQueryIndicator.Controls.Add(this.m_RBATROpenInBar);
                    this.m_GBATRRQueryIndicator.Controls.Add(this.m_RBATRRealTime);
                    this.m_GBATRRQueryIndicator.Location = new System.Drawing.Point(244, 35);
                    this.m_GBATRRQueryIndicator.Name = "m_GBATRRQueryIndicator";
                    this.m_GBATRRQueryIndicator.Size = new System.Drawing.Size(199, 27);
                    this.m_GBATRRQueryIndicator.TabIndex = 3;
                    this.m_GBATRRQueryIndicator.TabStop = false;
                    // 
                    // m_RBATROpenInBar
                    // 
                    this.m_RBATROpenInBar.AutoSize = true;
                    this.m_RBATROpenInBar.Location = new System.Drawing.Point(10, 8);
                    this.m_RBATROpenInBar.Name = "m_RBATROpenInBar";
                    this.m_RBATROpenInBar.Size = new System.Drawing.Size(82, 17);
                    this.m_RBATROpenInBar.TabIndex = 3;
                    this.m_RBATROpenInBar.TabStop = true;
                    this.m_RBATROpenInBar.Text = "Open In Bar";
                    this.m_RBATROpenInBar.UseVisualStyleBackColor = true;
                    this.m_RBATROpenInBar.CheckedChanged += new System.EventHandler(this.m_RBATROpenInBar_CheckedChanged);
                    // 
                    // m_RBATRRealTime
                    // 
                    this.m_RBATRRealTime.AutoSize = true;
                    this.m_RBATRRealTime.Location = new System.Drawing.Point(119, 8);
                    this.m_RBATRRealTime.Name = "m_RBATRRealTime";
                    this.m_RBATRRealTime.Size = new System.Drawing.Size(73, 17);
                    this.m_RBATRRealTime.TabIndex = 3;
                    this.m_RBATRRealTime.TabStop = true;
                    this.m_RBATRRealTime.Text = "Real Time";
                    this.m_RBATRRealTime.UseVisualStyleBackColor = true;
        #endregion
        #region Relative Strength Index Panel Controls
                    // 
                    // m_PanelRSI
                    // 
                    this.m_PanelRSI.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right;
                    this.m_PanelRSI.Controls.Add(this.m_TextBoxRSIValue);
                    this.m_PanelRSI.Controls.Add(this.m_TextBoxRSINoOfBars);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSINoOfBars);
                    this.m_PanelRSI.Controls.Add(this.m_TextBoxRSIOverSoldZone);
                    this.m_PanelRSI.Controls.Add(this.m_TextBoxRSIOverBoughtZone);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSIOBOSZone);
                    this.m_PanelRSI.Controls.Add(this.m_ComboBoxRSIMovAvg);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSIMovAvg);
                    this.m_PanelRSI.Controls.Add(this.m_TextBoxRSIPercentageZ);
                    this.m_PanelRSI.Controls.Add(this.m_TextBoxRSIMovAvgPeriod);
                    this.m_PanelRSI.Controls.Add(this.m_TextBoxRSIPeriod);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSIPercentage);
                    this.m_PanelRSI.Controls.Add(this.m_ComboBoxRSIDataFreq);
                    this.m_PanelRSI.Controls.Add(this.m_ComboBoxRSIFieldType);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSIMovAvgPeriod);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSIFieldType);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSIPeriod);
                    this.m_PanelRSI.Controls.Add(this.m_LabelRSIDataFreq);
                    this.m_PanelRSI.Controls.Add(this.m_ComboBoxRSIConditions);
                    this.m_PanelRSI.Controls.Add(this.m_GBRSIQueryIndicator);
                    this.m_PanelRSI.Location = new System.Drawing.Point(5, 90);
                    this.m_PanelRSI.Name = "m_PanelRSI";
                    this.m_PanelRSI.Size = new System.Drawing.Size(17, 25);
                    this.m_PanelRSI.TabIndex = 1;
                    // 
                    // m_TextBoxRSIValue
                    // 
                    this.m_TextBoxRSIValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxRSIValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxRSIValue.Location = new System.Drawing.Point(84, 85);
                    this.m_TextBoxRSIValue.MaxLength = 3;
                    this.m_TextBoxRSIValue.Name = "m_TextBoxRSIValue";
                    this.m_TextBoxRSIValue.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxRSIValue.TabIndex = 5;
                    // 
                    // m_TextBoxRSINoOfBars
                    // 
                    this.m_TextBoxRSINoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxRSINoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxRSINoOfBars.Location = new System.Drawing.Point(84, 130);
                    this.m_TextBoxRSINoOfBars.MaxLength = 4;
                    this.m_TextBoxRSINoOfBars.Name = "m_TextBoxRSINoOfBars";
                    this.m_TextBoxRSINoOfBars.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxRSINoOfBars.TabIndex = 10;
                    // 
                    // m_LabelRSINoOfBars
                    // 
                    this.m_LabelRSINoOfBars.AutoSize = true;
                    this.m_LabelRSINoOfBars.CausesValidation = false;
                    this.m_LabelRSINoOfBars.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSINoOfBars.Location = new System.Drawing.Point(24, 134);
                    this.m_LabelRSINoOfBars.Name = "m_LabelRSINoOfBars";
                    this.m_LabelRSINoOfBars.Size = new System.Drawing.Size(39, 13);
                    this.m_LabelRSINoOfBars.TabIndex = 74;
                    this.m_LabelRSINoOfBars.Text = "N Bars";
                    // 
                    // m_TextBoxRSIOverSoldZone
                    // 
                    this.m_TextBoxRSIOverSoldZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxRSIOverSoldZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxRSIOverSoldZone.Location = new System.Drawing.Point(84, 86);
                    this.m_TextBoxRSIOverSoldZone.MaxLength = 4;
                    this.m_TextBoxRSIOverSoldZone.Name = "m_TextBoxRSIOverSoldZone";
                    this.m_TextBoxRSIOverSoldZone.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxRSIOverSoldZone.TabIndex = 5;
                    // 
                    // m_TextBoxRSIOverBoughtZone
                    // 
                    this.m_TextBoxRSIOverBoughtZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxRSIOverBoughtZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxRSIOverBoughtZone.Location = new System.Drawing.Point(84, 86);
                    this.m_TextBoxRSIOverBoughtZone.MaxLength = 4;
                    this.m_TextBoxRSIOverBoughtZone.Name = "m_TextBoxRSIOverBoughtZone";
                    this.m_TextBoxRSIOverBoughtZone.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxRSIOverBoughtZone.TabIndex = 5;
                    // 
                    // m_LabelRSIOBOSZone
                    // 
                    this.m_LabelRSIOBOSZone.AutoSize = true;
                    this.m_LabelRSIOBOSZone.CausesValidation = false;
                    this.m_LabelRSIOBOSZone.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSIOBOSZone.Location = new System.Drawing.Point(24, 90);
                    this.m_LabelRSIOBOSZone.Name = "m_LabelRSIOBOSZone";
                    this.m_LabelRSIOBOSZone.Size = new System.Drawing.Size(50, 13);
                    this.m_LabelRSIOBOSZone.TabIndex = 58;
                    this.m_LabelRSIOBOSZone.Text = "OB Zone";
                    // 
                    // m_ComboBoxRSIMovAvg
                    // 
                    this.m_ComboBoxRSIMovAvg.CausesValidation = false;
                    this.m_ComboBoxRSIMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxRSIMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxRSIMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxRSIMovAvg.FormattingEnabled = true;
                    this.m_ComboBoxRSIMovAvg.Location = new System.Drawing.Point(300, 65);
                    this.m_ComboBoxRSIMovAvg.Name = "m_ComboBoxRSIMovAvg";
                    this.m_ComboBoxRSIMovAvg.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxRSIMovAvg.TabIndex = 6;
                    // 
                    // m_LabelRSIMovAvg
                    // 
                    this.m_LabelRSIMovAvg.AutoSize = true;
                    this.m_LabelRSIMovAvg.CausesValidation = false;
                    this.m_LabelRSIMovAvg.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSIMovAvg.Location = new System.Drawing.Point(241, 67);
                    this.m_LabelRSIMovAvg.Name = "m_LabelRSIMovAvg";
                    this.m_LabelRSIMovAvg.Size = new System.Drawing.Size(50, 13);
                    this.m_LabelRSIMovAvg.TabIndex = 56;
                    this.m_LabelRSIMovAvg.Text = "Mov.Avg";
                    // 
                    // m_TextBoxRSIPercentageZ
                    // 
                    this.m_TextBoxRSIPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxRSIPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxRSIPercentageZ.Location = new System.Drawing.Point(84, 108);
                    this.m_TextBoxRSIPercentageZ.MaxLength = 4;
                    this.m_TextBoxRSIPercentageZ.Name = "m_TextBoxRSIPercentageZ";
                    this.m_TextBoxRSIPercentageZ.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxRSIPercentageZ.TabIndex = 9;
                    // 
                    // m_TextBoxRSIMovAvgPeriod
                    // 
                    this.m_TextBoxRSIMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxRSIMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxRSIMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
                    this.m_TextBoxRSIMovAvgPeriod.MaxLength = 4;
                    this.m_TextBoxRSIMovAvgPeriod.Name = "m_TextBoxRSIMovAvgPeriod";
                    this.m_TextBoxRSIMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxRSIMovAvgPeriod.TabIndex = 8;
                    // 
                    // m_TextBoxRSIPeriod
                    // 
                    this.m_TextBoxRSIPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_TextBoxRSIPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_TextBoxRSIPeriod.Location = new System.Drawing.Point(84, 63);
                    this.m_TextBoxRSIPeriod.MaxLength = 4;
                    this.m_TextBoxRSIPeriod.Name = "m_TextBoxRSIPeriod";
                    this.m_TextBoxRSIPeriod.Size = new System.Drawing.Size(59, 21);
                    this.m_TextBoxRSIPeriod.TabIndex = 4;
                    // 
                    // m_LabelRSIPercentage
                    // 
                    this.m_LabelRSIPercentage.AutoSize = true;
                    this.m_LabelRSIPercentage.CausesValidation = false;
                    this.m_LabelRSIPercentage.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSIPercentage.Location = new System.Drawing.Point(24, 112);
                    this.m_LabelRSIPercentage.Name = "m_LabelRSIPercentage";
                    this.m_LabelRSIPercentage.Size = new System.Drawing.Size(25, 13);
                    this.m_LabelRSIPercentage.TabIndex = 54;
                    this.m_LabelRSIPercentage.Text = "Z %";
                    // 
                    // m_ComboBoxRSIDataFreq
                    // 
                    this.m_ComboBoxRSIDataFreq.CausesValidation = false;
                    this.m_ComboBoxRSIDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxRSIDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxRSIDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxRSIDataFreq.FormattingEnabled = true;
                    this.m_ComboBoxRSIDataFreq.Location = new System.Drawing.Point(84, 40);
                    this.m_ComboBoxRSIDataFreq.Name = "m_ComboBoxRSIDataFreq";
                    this.m_ComboBoxRSIDataFreq.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxRSIDataFreq.TabIndex = 2;
                    // 
                    // m_ComboBoxRSIFieldType
                    // 
                    this.m_ComboBoxRSIFieldType.CausesValidation = false;
                    this.m_ComboBoxRSIFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxRSIFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxRSIFieldType.FormattingEnabled = true;
                    this.m_ComboBoxRSIFieldType.Location = new System.Drawing.Point(384, 89);
                    this.m_ComboBoxRSIFieldType.Name = "m_ComboBoxRSIFieldType";
                    this.m_ComboBoxRSIFieldType.Size = new System.Drawing.Size(59, 21);
                    this.m_ComboBoxRSIFieldType.TabIndex = 7;
                    this.m_ComboBoxRSIFieldType.Visible = false;
                    // 
                    // m_LabelRSIMovAvgPeriod
                    // 
                    this.m_LabelRSIMovAvgPeriod.AutoSize = true;
                    this.m_LabelRSIMovAvgPeriod.CausesValidation = false;
                    this.m_LabelRSIMovAvgPeriod.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSIMovAvgPeriod.Location = new System.Drawing.Point(299, 93);
                    this.m_LabelRSIMovAvgPeriod.Name = "m_LabelRSIMovAvgPeriod";
                    this.m_LabelRSIMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
                    this.m_LabelRSIMovAvgPeriod.TabIndex = 52;
                    this.m_LabelRSIMovAvgPeriod.Text = "Mov.Avg Period";
                    // 
                    // m_LabelRSIFieldType
                    // 
                    this.m_LabelRSIFieldType.AutoSize = true;
                    this.m_LabelRSIFieldType.CausesValidation = false;
                    this.m_LabelRSIFieldType.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSIFieldType.Location = new System.Drawing.Point(296, 92);
                    this.m_LabelRSIFieldType.Name = "m_LabelRSIFieldType";
                    this.m_LabelRSIFieldType.Size = new System.Drawing.Size(77, 13);
                    this.m_LabelRSIFieldType.TabIndex = 51;
                    this.m_LabelRSIFieldType.Text = "Mov.Avg Input";
                    this.m_LabelRSIFieldType.Visible = false;
                    // 
                    // m_LabelRSIPeriod
                    // 
                    this.m_LabelRSIPeriod.AutoSize = true;
                    this.m_LabelRSIPeriod.CausesValidation = false;
                    this.m_LabelRSIPeriod.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSIPeriod.Location = new System.Drawing.Point(24, 67);
                    this.m_LabelRSIPeriod.Name = "m_LabelRSIPeriod";
                    this.m_LabelRSIPeriod.Size = new System.Drawing.Size(58, 13);
                    this.m_LabelRSIPeriod.TabIndex = 50;
                    this.m_LabelRSIPeriod.Text = "RSI Period";
                    // 
                    // m_LabelRSIDataFreq
                    // 
                    this.m_LabelRSIDataFreq.AutoSize = true;
                    this.m_LabelRSIDataFreq.CausesValidation = false;
                    this.m_LabelRSIDataFreq.ForeColor = System.Drawing.Color.White;
                    this.m_LabelRSIDataFreq.Location = new System.Drawing.Point(24, 44);
                    this.m_LabelRSIDataFreq.Name = "m_LabelRSIDataFreq";
                    this.m_LabelRSIDataFreq.Size = new System.Drawing.Size(54, 13);
                    this.m_LabelRSIDataFreq.TabIndex = 48;
                    this.m_LabelRSIDataFreq.Text = "Data Freq";
                    // 
                    // m_ComboBoxRSIConditions
                    // 
                    this.m_ComboBoxRSIConditions.CausesValidation = false;
                    this.m_ComboBoxRSIConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxRSIConditions.FormattingEnabled = true;
                    this.m_ComboBoxRSIConditions.Location = new System.Drawing.Point(24, 16);
                    this.m_ComboBoxRSIConditions.Name = "m_ComboBoxRSIConditions";
                    this.m_ComboBoxRSIConditions.Size = new System.Drawing.Size(419, 21);
                    this.m_ComboBoxRSIConditions.TabIndex = 1;
                    this.m_ComboBoxRSIConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxRSIConditions_SelectedValueChanged);
                    // 
                    // m_GBRSIQueryIndicator
                    // 
                    this.m_GBRSIQueryIndicator.Controls.Add(this.m_RBRSIOpenInBar);
                    this.m_GBRSIQueryIndicator.Controls.Add(this.m_RBRSIRealTime);
                    this.m_GBRSIQueryIndicator.Location = new System.Drawing.Point(244, 35);
                    this.m_GBRSIQueryIndicator.Name = "m_GBRSIQueryIndicator";
                    this.m_GBRSIQueryIndicator.Size = new System.Drawing.Size(199, 27);
                    this.m_GBRSIQueryIndicator.TabIndex = 3;
                    this.m_GBRSIQueryIndicator.TabStop = false;
                    // 
                    // m_RBRSIOpenInBar
                    // 
                    this.m_RBRSIOpenInBar.AutoSize = true;
                    this.m_RBRSIOpenInBar.Location = new System.Drawing.Point(10, 8);
                    this.m_RBRSIOpenInBar.Name = "m_RBRSIOpenInBar";
                    this.m_RBRSIOpenInBar.Size = new System.Drawing.Size(82, 17);
                    this.m_RBRSIOpenInBar.TabIndex = 3;
                    this.m_RBRSIOpenInBar.TabStop = true;
                    this.m_RBRSIOpenInBar.Text = "Open In Bar";
                    this.m_RBRSIOpenInBar.UseVisualStyleBackColor = true;
                    this.m_RBRSIOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBRSIOpenInBar_CheckedChanged);
                    // 
                    // m_RBRSIRealTime
                    // 
                    this.m_RBRSIRealTime.AutoSize = true;
                    this.m_RBRSIRealTime.Location = new System.Drawing.Point(119, 8);
                    this.m_RBRSIRealTime.Name = "m_RBRSIRealTime";
                    this.m_RBRSIRealTime.Size = new System.Drawing.Size(73, 17);
                    this.m_RBRSIRealTime.TabIndex = 3;
                    this.m_RBRSIRealTime.TabStop = true;
                    this.m_RBRSIRealTime.Text = "Real Time";
                    this.m_RBRSIRealTime.UseVisualStyleBackColor = true;
        #endregion
        #region DEMA Panel Controls
                    // 
                    // m_PanelDEMA
                    // 
                    this.m_PanelDEMA.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                                    | AnchorStyles.Left)
                                    | AnchorStyles.Right;
                    this.m_PanelDEMA.Controls.Add(this.m_txtDEMANoOfBars);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMANoOfBars);
                    this.m_PanelDEMA.Controls.Add(this.m_ComboBoxDEMAOHLC);
                    this.m_PanelDEMA.Controls.Add(this.m_ComboBoxDEMAY);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMAY);
                    this.m_PanelDEMA.Controls.Add(this.m_txtDEMAPercentageZ);
                    this.m_PanelDEMA.Controls.Add(this.m_txtDEMAPeriodY);
                    this.m_PanelDEMA.Controls.Add(this.m_txtDEMAPeriodX);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMAPercentageZ);
                    this.m_PanelDEMA.Controls.Add(this.m_ComboBoxDEMAX);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMAX);
                    this.m_PanelDEMA.Controls.Add(this.m_ComboBoxDEMAFreq);
                    this.m_PanelDEMA.Controls.Add(this.m_ComboBoxDEMAInputY);
                    this.m_PanelDEMA.Controls.Add(this.m_ComboBoxDEMAInputX);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMAPeriodY);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMAInputY);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMAPeriodX);
                    this.m_PanelDEMA.Controls.Add(this.label8);
                    this.m_PanelDEMA.Controls.Add(this.m_LabelDEMAInputX);
                    this.m_PanelDEMA.Controls.Add(this.m_ComboBoxDEMAConditions);
                    this.m_PanelDEMA.Controls.Add(this.groupBox1);
                    this.m_PanelDEMA.Location = new System.Drawing.Point(127, 118);
                    this.m_PanelDEMA.Name = "m_PanelDEMA";
                    this.m_PanelDEMA.Size = new System.Drawing.Size(55, 28);
                    this.m_PanelDEMA.TabIndex = 9;
                    // 
                    // m_txtDEMANoOfBars
                    // 
                    this.m_txtDEMANoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtDEMANoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtDEMANoOfBars.Location = new System.Drawing.Point(84, 153);
                    this.m_txtDEMANoOfBars.MaxLength = 4;
                    this.m_txtDEMANoOfBars.Name = "m_txtDEMANoOfBars";
                    this.m_txtDEMANoOfBars.Size = new System.Drawing.Size(59, 21);
                    this.m_txtDEMANoOfBars.TabIndex = 59;
                    // 
                    // m_LabelDEMANoOfBars
                    // 
                    this.m_LabelDEMANoOfBars.AutoSize = true;
                    this.m_LabelDEMANoOfBars.CausesValidation = false;
                    this.m_LabelDEMANoOfBars.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMANoOfBars.Location = new System.Drawing.Point(24, 157);
                    this.m_LabelDEMANoOfBars.Name = "m_LabelDEMANoOfBars";
                    this.m_LabelDEMANoOfBars.Size = new System.Drawing.Size(39, 13);
                    this.m_LabelDEMANoOfBars.TabIndex = 58;
                    this.m_LabelDEMANoOfBars.Text = "N Bars";
                    // 
                    // m_ComboBoxDEMAOHLC
                    // 
                    this.m_ComboBoxDEMAOHLC.CausesValidation = false;
                    this.m_ComboBoxDEMAOHLC.Enabled = false;
                    this.m_ComboBoxDEMAOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxDEMAOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxDEMAOHLC.FormattingEnabled = true;
                    this.m_ComboBoxDEMAOHLC.Location = new System.Drawing.Point(84, 63);
                    this.m_ComboBoxDEMAOHLC.Name = "m_ComboBoxDEMAOHLC";
                    this.m_ComboBoxDEMAOHLC.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxDEMAOHLC.TabIndex = 4;
                    // 
                    // m_ComboBoxDEMAY
                    // 
                    this.m_ComboBoxDEMAY.CausesValidation = false;
                    this.m_ComboBoxDEMAY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxDEMAY.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxDEMAY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxDEMAY.FormattingEnabled = true;
                    this.m_ComboBoxDEMAY.Location = new System.Drawing.Point(300, 64);
                    this.m_ComboBoxDEMAY.Name = "m_ComboBoxDEMAY";
                    this.m_ComboBoxDEMAY.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxDEMAY.TabIndex = 5;
                    // 
                    // m_LabelDEMAY
                    // 
                    this.m_LabelDEMAY.AutoSize = true;
                    this.m_LabelDEMAY.CausesValidation = false;
                    this.m_LabelDEMAY.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMAY.Location = new System.Drawing.Point(241, 67);
                    this.m_LabelDEMAY.Name = "m_LabelDEMAY";
                    this.m_LabelDEMAY.Size = new System.Drawing.Size(14, 13);
                    this.m_LabelDEMAY.TabIndex = 56;
                    this.m_LabelDEMAY.Text = "Y";
                    // 
                    // m_txtDEMAPercentageZ
                    // 
                    this.m_txtDEMAPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtDEMAPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtDEMAPercentageZ.Location = new System.Drawing.Point(84, 131);
                    this.m_txtDEMAPercentageZ.MaxLength = 4;
                    this.m_txtDEMAPercentageZ.Name = "m_txtDEMAPercentageZ";
                    this.m_txtDEMAPercentageZ.Size = new System.Drawing.Size(59, 21);
                    this.m_txtDEMAPercentageZ.TabIndex = 10;
                    // 
                    // m_txtDEMAPeriodY
                    // 
                    this.m_txtDEMAPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtDEMAPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtDEMAPeriodY.Location = new System.Drawing.Point(384, 110);
                    this.m_txtDEMAPeriodY.MaxLength = 4;
                    this.m_txtDEMAPeriodY.Name = "m_txtDEMAPeriodY";
                    this.m_txtDEMAPeriodY.Size = new System.Drawing.Size(59, 21);
                    this.m_txtDEMAPeriodY.TabIndex = 9;
                    // 
                    // m_txtDEMAPeriodX
                    // 
                    this.m_txtDEMAPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtDEMAPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtDEMAPeriodX.Location = new System.Drawing.Point(84, 109);
                    this.m_txtDEMAPeriodX.MaxLength = 4;
                    this.m_txtDEMAPeriodX.Name = "m_txtDEMAPeriodX";
                    this.m_txtDEMAPeriodX.Size = new System.Drawing.Size(59, 21);
                    this.m_txtDEMAPeriodX.TabIndex = 8;
                    // 
                    // m_LabelDEMAPercentageZ
                    // 
                    this.m_LabelDEMAPercentageZ.AutoSize = true;
                    this.m_LabelDEMAPercentageZ.CausesValidation = false;
                    this.m_LabelDEMAPercentageZ.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMAPercentageZ.Location = new System.Drawing.Point(24, 135);
                    this.m_LabelDEMAPercentageZ.Name = "m_LabelDEMAPercentageZ";
                    this.m_LabelDEMAPercentageZ.Size = new System.Drawing.Size(25, 13);
                    this.m_LabelDEMAPercentageZ.TabIndex = 54;
                    this.m_LabelDEMAPercentageZ.Text = "Z %";
                    // 
                    // m_ComboBoxDEMAX
                    // 
                    this.m_ComboBoxDEMAX.CausesValidation = false;
                    this.m_ComboBoxDEMAX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxDEMAX.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxDEMAX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxDEMAX.FormattingEnabled = true;
                    this.m_ComboBoxDEMAX.Location = new System.Drawing.Point(84, 63);
                    this.m_ComboBoxDEMAX.Name = "m_ComboBoxDEMAX";
                    this.m_ComboBoxDEMAX.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxDEMAX.TabIndex = 4;
                    // 
                    // m_LabelDEMAX
                    // 
                    this.m_LabelDEMAX.AutoSize = true;
                    this.m_LabelDEMAX.CausesValidation = false;
                    this.m_LabelDEMAX.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMAX.Location = new System.Drawing.Point(24, 67);
                    this.m_LabelDEMAX.Name = "m_LabelDEMAX";
                    this.m_LabelDEMAX.Size = new System.Drawing.Size(14, 13);
                    this.m_LabelDEMAX.TabIndex = 53;
                    this.m_LabelDEMAX.Text = "X";
                    // 
                    // m_ComboBoxDEMAFreq
                    // 
                    this.m_ComboBoxDEMAFreq.CausesValidation = false;
                    this.m_ComboBoxDEMAFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxDEMAFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxDEMAFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxDEMAFreq.FormattingEnabled = true;
                    this.m_ComboBoxDEMAFreq.Location = new System.Drawing.Point(84, 40);
                    this.m_ComboBoxDEMAFreq.Name = "m_ComboBoxDEMAFreq";
                    this.m_ComboBoxDEMAFreq.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxDEMAFreq.TabIndex = 2;
                    // 
                    // m_ComboBoxDEMAInputY
                    // 
                    this.m_ComboBoxDEMAInputY.CausesValidation = false;
                    this.m_ComboBoxDEMAInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxDEMAInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxDEMAInputY.FormattingEnabled = true;
                    this.m_ComboBoxDEMAInputY.Location = new System.Drawing.Point(384, 87);
                    this.m_ComboBoxDEMAInputY.Name = "m_ComboBoxDEMAInputY";
                    this.m_ComboBoxDEMAInputY.Size = new System.Drawing.Size(59, 21);
                    this.m_ComboBoxDEMAInputY.TabIndex = 7;
                    // 
                    // m_ComboBoxDEMAInputX
                    // 
                    this.m_ComboBoxDEMAInputX.CausesValidation = false;
                    this.m_ComboBoxDEMAInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxDEMAInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxDEMAInputX.FormattingEnabled = true;
                    this.m_ComboBoxDEMAInputX.Location = new System.Drawing.Point(84, 86);
                    this.m_ComboBoxDEMAInputX.Name = "m_ComboBoxDEMAInputX";
                    this.m_ComboBoxDEMAInputX.Size = new System.Drawing.Size(59, 21);
                    this.m_ComboBoxDEMAInputX.TabIndex = 6;
                    this.m_ComboBoxDEMAInputX.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxDEMAInputX_SelectedIndexChanged);
                    // 
                    // m_LabelDEMAPeriodY
                    // 
                    this.m_LabelDEMAPeriodY.AutoSize = true;
                    this.m_LabelDEMAPeriodY.CausesValidation = false;
                    this.m_LabelDEMAPeriodY.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMAPeriodY.Location = new System.Drawing.Point(325, 114);
                    this.m_LabelDEMAPeriodY.Name = "m_LabelDEMAPeriodY";
                    this.m_LabelDEMAPeriodY.Size = new System.Drawing.Size(47, 13);
                    this.m_LabelDEMAPeriodY.TabIndex = 52;
                    this.m_LabelDEMAPeriodY.Text = "Period Y";
                    // 
                    // m_LabelDEMAInputY
                    // 
                    this.m_LabelDEMAInputY.AutoSize = true;
                    this.m_LabelDEMAInputY.CausesValidation = false;
                    this.m_LabelDEMAInputY.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMAInputY.Location = new System.Drawing.Point(325, 91);
                    this.m_LabelDEMAInputY.Name = "m_LabelDEMAInputY";
                    this.m_LabelDEMAInputY.Size = new System.Drawing.Size(41, 13);
                    this.m_LabelDEMAInputY.TabIndex = 51;
                    this.m_LabelDEMAInputY.Text = "Input Y";
                    // 
                    // m_LabelDEMAPeriodX
                    // 
                    this.m_LabelDEMAPeriodX.AutoSize = true;
                    this.m_LabelDEMAPeriodX.CausesValidation = false;
                    this.m_LabelDEMAPeriodX.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMAPeriodX.Location = new System.Drawing.Point(24, 113);
                    this.m_LabelDEMAPeriodX.Name = "m_LabelDEMAPeriodX";
                    this.m_LabelDEMAPeriodX.Size = new System.Drawing.Size(47, 13);
                    this.m_LabelDEMAPeriodX.TabIndex = 50;
                    this.m_LabelDEMAPeriodX.Text = "Period X";
                    // 
                    // label8
                    // 
                    this.label8.AutoSize = true;
                    this.label8.CausesValidation = false;
                    this.label8.ForeColor = System.Drawing.Color.White;
                    this.label8.Location = new System.Drawing.Point(24, 44);
                    this.label8.Name = "label8";
                    this.label8.Size = new System.Drawing.Size(54, 13);
                    this.label8.TabIndex = 48;
                    this.label8.Text = "Data Freq";
                    // 
                    // m_LabelDEMAInputX
                    // 
                    this.m_LabelDEMAInputX.AutoSize = true;
                    this.m_LabelDEMAInputX.CausesValidation = false;
                    this.m_LabelDEMAInputX.ForeColor = System.Drawing.Color.White;
                    this.m_LabelDEMAInputX.Location = new System.Drawing.Point(24, 90);
                    this.m_LabelDEMAInputX.Name = "m_LabelDEMAInputX";
                    this.m_LabelDEMAInputX.Size = new System.Drawing.Size(41, 13);
                    this.m_LabelDEMAInputX.TabIndex = 49;
                    this.m_LabelDEMAInputX.Text = "Input X";
                    // 
                    // m_ComboBoxDEMAConditions
                    // 
                    this.m_ComboBoxDEMAConditions.CausesValidation = false;
                    this.m_ComboBoxDEMAConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxDEMAConditions.FormattingEnabled = true;
                    this.m_ComboBoxDEMAConditions.Location = new System.Drawing.Point(24, 16);
                    this.m_ComboBoxDEMAConditions.Name = "m_ComboBoxDEMAConditions";
                    this.m_ComboBoxDEMAConditions.Size = new System.Drawing.Size(419, 21);
                    this.m_ComboBoxDEMAConditions.TabIndex = 1;
                    this.m_ComboBoxDEMAConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxDEMAConditions_SelectedValueChanged);
                    // 
                    // groupBox1
                    // 
                    this.groupBox1.Controls.Add(this.m_RBDEMAOpenInBar);
                    this.groupBox1.Controls.Add(this.m_RBDEMARealTime);
                    this.groupBox1.Location = new System.Drawing.Point(244, 35);
                    this.groupBox1.Name = "groupBox1";
                    this.groupBox1.Size = new System.Drawing.Size(199, 27);
                    this.groupBox1.TabIndex = 3;
                    this.groupBox1.TabStop = false;
                    // 
                    // m_RBDEMAOpenInBar
                    // 
                    this.m_RBDEMAOpenInBar.AutoSize = true;
                    this.m_RBDEMAOpenInBar.Location = new System.Drawing.Point(10, 8);
                    this.m_RBDEMAOpenInBar.Name = "m_RBDEMAOpenInBar";
                    this.m_RBDEMAOpenInBar.Size = new System.Drawing.Size(82, 17);
                    this.m_RBDEMAOpenInBar.TabIndex = 3;
                    this.m_RBDEMAOpenInBar.TabStop = true;
                    this.m_RBDEMAOpenInBar.Text = "Open In Bar";
                    this.m_RBDEMAOpenInBar.UseVisualStyleBackColor = true;
                    this.m_RBDEMAOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBDEMAOpenInBar_CheckedChanged);
                    // 
                    // m_RBDEMARealTime
                    // 
                    this.m_RBDEMARealTime.AutoSize = true;
                    this.m_RBDEMARealTime.Location = new System.Drawing.Point(119, 8);
                    this.m_RBDEMARealTime.Name = "m_RBDEMARealTime";
                    this.m_RBDEMARealTime.Size = new System.Drawing.Size(73, 17);
                    this.m_RBDEMARealTime.TabIndex = 3;
                    this.m_RBDEMARealTime.TabStop = true;
                    this.m_RBDEMARealTime.Text = "Real Time";
                    this.m_RBDEMARealTime.UseVisualStyleBackColor = true;
        #endregion
        #region TEMA Panel Controls
                    // 
                    // m_PanelTEMA
                    // 
                    this.m_PanelTEMA.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right;
                    this.m_PanelTEMA.Controls.Add(this.m_txtTEMANoOfBars);
                    this.m_PanelTEMA.Controls.Add(this.m_LabelTEMANoOfBars);
                    this.m_PanelTEMA.Controls.Add(this.m_ComboBoxTEMAY);
                    this.m_PanelTEMA.Controls.Add(this.m_LabelTEMAY);
                    this.m_PanelTEMA.Controls.Add(this.m_txtTEMAPercentageZ);
                    this.m_PanelTEMA.Controls.Add(this.m_txtTEMAPeriodY);
                    this.m_PanelTEMA.Controls.Add(this.m_txtTEMAPeriodX);
                    this.m_PanelTEMA.Controls.Add(this.m_LabelTEMAPercentageZ);
                    this.m_PanelTEMA.Controls.Add(this.m_ComboBoxTEMAX);
                    this.m_PanelTEMA.Controls.Add(this.label4);
                    this.m_PanelTEMA.Controls.Add(this.m_ComboBoxTEMAFreq);
                    this.m_PanelTEMA.Controls.Add(this.m_ComboBoxTEMAInputY);
                    this.m_PanelTEMA.Controls.Add(this.m_ComboBoxTEMAInputX);
                    this.m_PanelTEMA.Controls.Add(this.m_LabelTEMAPeriodY);
                    this.m_PanelTEMA.Controls.Add(this.m_LabelTEMAInputY);
                    this.m_PanelTEMA.Controls.Add(this.m_LabelTEMAPeriodX);
                    this.m_PanelTEMA.Controls.Add(this.label9);
                    this.m_PanelTEMA.Controls.Add(this.label10);
                    this.m_PanelTEMA.Controls.Add(this.m_ComboBoxTEMAConditions);
                    this.m_PanelTEMA.Controls.Add(this.groupBox2);
                    this.m_PanelTEMA.Controls.Add(this.m_ComboBoxTEMAOHLC);
                    this.m_PanelTEMA.Location = new System.Drawing.Point(415, 173);
                    this.m_PanelTEMA.Name = "m_PanelTEMA";
                    this.m_PanelTEMA.Size = new System.Drawing.Size(81, 33);
                    this.m_PanelTEMA.TabIndex = 11;
                    // 
                    // m_txtTEMANoOfBars
                    // 
                    this.m_txtTEMANoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtTEMANoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtTEMANoOfBars.Location = new System.Drawing.Point(84, 153);
                    this.m_txtTEMANoOfBars.MaxLength = 4;
                    this.m_txtTEMANoOfBars.Name = "m_txtTEMANoOfBars";
                    this.m_txtTEMANoOfBars.Size = new System.Drawing.Size(59, 21);
                    this.m_txtTEMANoOfBars.TabIndex = 59;
                    // 
                    // m_LabelTEMANoOfBars
                    // 
                    this.m_LabelTEMANoOfBars.AutoSize = true;
                    this.m_LabelTEMANoOfBars.CausesValidation = false;
                    this.m_LabelTEMANoOfBars.ForeColor = System.Drawing.Color.White;
                    this.m_LabelTEMANoOfBars.Location = new System.Drawing.Point(24, 157);
                    this.m_LabelTEMANoOfBars.Name = "m_LabelTEMANoOfBars";
                    this.m_LabelTEMANoOfBars.Size = new System.Drawing.Size(39, 13);
                    this.m_LabelTEMANoOfBars.TabIndex = 58;
                    this.m_LabelTEMANoOfBars.Text = "N Bars";
                    // 
                    // m_ComboBoxTEMAY
                    // 
                    this.m_ComboBoxTEMAY.CausesValidation = false;
                    this.m_ComboBoxTEMAY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.m_ComboBoxTEMAY.FlatStyle = System.Windows.Forms.FlatStyle.System;
                    this.m_ComboBoxTEMAY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    this.m_ComboBoxTEMAY.FormattingEnabled = true;
                    this.m_ComboBoxTEMAY.Location = new System.Drawing.Point(300, 64);
                    this.m_ComboBoxTEMAY.Name = "m_ComboBoxTEMAY";
                    this.m_ComboBoxTEMAY.Size = new System.Drawing.Size(143, 21);
                    this.m_ComboBoxTEMAY.TabIndex = 5;
                    // 
                    // m_LabelTEMAY
                    // 
                    this.m_LabelTEMAY.AutoSize = true;
                    this.m_LabelTEMAY.CausesValidation = false;
                    this.m_LabelTEMAY.ForeColor = System.Drawing.Color.White;
                    this.m_LabelTEMAY.Location = new System.Drawing.Point(241, 67);
                    this.m_LabelTEMAY.Name = "m_LabelTEMAY";
                    this.m_LabelTEMAY.Size = new System.Drawing.Size(14, 13);
                    this.m_LabelTEMAY.TabIndex = 56;
                    this.m_LabelTEMAY.Text = "Y";
                    // 
                    // m_txtTEMAPercentageZ
                    // 
                    this.m_txtTEMAPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtTEMAPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtTEMAPercentageZ.Location = new System.Drawing.Point(84, 131);
                    this.m_txtTEMAPercentageZ.MaxLength = 4;
                    this.m_txtTEMAPercentageZ.Name = "m_txtTEMAPercentageZ";
                    this.m_txtTEMAPercentageZ.Size = new System.Drawing.Size(59, 21);
                    this.m_txtTEMAPercentageZ.TabIndex = 10;
                    // 
                    // m_txtTEMAPeriodY
                    // 
                    this.m_txtTEMAPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtTEMAPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtTEMAPeriodY.Location = new System.Drawing.Point(384, 110);
                    this.m_txtTEMAPeriodY.MaxLength = 4;
                    this.m_txtTEMAPeriodY.Name = "m_txtTEMAPeriodY";
                    this.m_txtTEMAPeriodY.Size = new System.Drawing.Size(59, 21);
                    this.m_txtTEMAPeriodY.TabIndex = 9;
                    // 
                    // m_txtTEMAPeriodX
                    // 
                    this.m_txtTEMAPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    this.m_txtTEMAPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
                    this.m_txtTEMAPeriodX.Location = new System.Drawing.Point(84, 109);
                    this.m_txtTEMAPeriodX.MaxLength = 4;
                    this.m_txtTEMAPeriodX.Name = "m_txtTEMAPeriodX";
                    this.m_txtTEMAPeriodX.Size = new System.Drawing.Size(59, 21);
                    this.m_txtTEMAPeriodX.TabIndex = 8;
                    // 
                    // m_LabelTEMAPercentageZ
                    // 
                    this.m_LabelTEMAPercentageZ.AutoSize = true;
                    this.m_LabelTEMAPercentageZ.CausesValidation = false;
                    this.m_LabelTEMAPercentageZ.ForeColor = System.Drawing.Color.White;
                    this.m_LabelTEMAPercentageZ.Location = new System.Drawing.Point(24, 135);
                    this.m_LabelTEMAPercentageZ.Name = "m_LabelTEMAPercentageZ";
        #endregion
        }
    }
}
