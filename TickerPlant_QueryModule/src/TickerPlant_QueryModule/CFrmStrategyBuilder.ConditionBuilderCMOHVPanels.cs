/*
 * Lays out the condition builder tab: the expression controls, the condition list, and indicator
 * panels holding condition, frequency and period inputs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_BSE;
using FennoRel;
using TickerPlant_MCX_SE;
using TickerPlant_UI;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_NCDEX;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        /// Only sets properties and attaches handlers, so every control it touches must already be
        /// constructed before this runs.
        /// </summary>
        void InitializeComponentPart3()
        {
            m_LabelExpression.ForeColor = System.Drawing.Color.White;
            m_LabelExpression.Location = new System.Drawing.Point(12, 8);
            m_LabelExpression.Name = "m_LabelExpression";
            m_LabelExpression.Size = new System.Drawing.Size(58, 13);
            m_LabelExpression.TabIndex = 27;
            m_LabelExpression.Text = "Expression";
            // 
            // m_BtnAddExp
            // 
            this.m_BtnAddExp.BackColor = Color.White;
            this.m_BtnAddExp.FlatAppearance.BorderColor = Color.White;
            m_BtnAddExp.Location = new System.Drawing.Point(131, 57);
            m_BtnAddExp.Name = "m_BtnAddExp";
            m_BtnAddExp.Size = new System.Drawing.Size(52, 21);
            m_BtnAddExp.TabIndex = 4;
            m_BtnAddExp.Text = "Add";
            m_objToolTip.SetToolTip(m_BtnAddExp, "Add Expression");
            m_BtnAddExp.UseVisualStyleBackColor = false;
            m_BtnAddExp.Click += new System.EventHandler(m_BtnAddExp_Click);
            //
            //m_TabPageConditionBuilder
            //
            m_TabPageConditionBuilder.BackColor = System.Drawing.Color.Black;
            m_TabPageConditionBuilder.Controls.Add(this.m_PanelConditionList);
            m_TabPageConditionBuilder.Controls.Add(this.m_PanelRightTopConditionBuilder);
            m_TabPageConditionBuilder.Controls.Add(this.m_PanelLeftConditionBuilder);
            m_TabPageConditionBuilder.ForeColor = System.Drawing.Color.White;
            m_TabPageConditionBuilder.Location = new System.Drawing.Point(4, 22);
            m_TabPageConditionBuilder.Name = "m_TabPageConditionBuilder";
            m_TabPageConditionBuilder.Padding = new System.Windows.Forms.Padding(3);
            m_TabPageConditionBuilder.Size = new System.Drawing.Size(728, 512);
            m_TabPageConditionBuilder.TabIndex = 1;
            m_TabPageConditionBuilder.Text = "Condition Builder";
            m_TabPageConditionBuilder.UseVisualStyleBackColor = true;
            //
            //m_PanelConditionList
            //
            this.m_PanelConditionList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelConditionList.Controls.Add(this.m_ListBoxConditons);
            this.m_PanelConditionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelConditionList.Location = new System.Drawing.Point(211, 256);
            this.m_PanelConditionList.Name = "m_PanelConditionList";
            this.m_PanelConditionList.Size = new System.Drawing.Size(514, 253);
            this.m_PanelConditionList.TabIndex = 10;
            //
            //m_ListBoxConditons
            //
            this.m_ListBoxConditons.BackColor = System.Drawing.Color.Black;
            this.m_ListBoxConditons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListBoxConditons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListBoxConditons.ForeColor = System.Drawing.Color.White;
            this.m_ListBoxConditons.FormattingEnabled = true;
            this.m_ListBoxConditons.Location = new System.Drawing.Point(0, 0);
            this.m_ListBoxConditons.Name = "m_ListBoxConditons";
            this.m_ListBoxConditons.Size = new System.Drawing.Size(510, 249);
            this.m_ListBoxConditons.TabIndex = 3;
            this.m_ListBoxConditons.SelectedValueChanged += new System.EventHandler(this.m_ListBoxConditons_SelectedValueChanged);
            this.m_ListBoxConditons.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListBoxConditons_KeyDown);
            //
            //m_PanelRightTopConditionBuilder
            //
            m_PanelRightTopConditionBuilder.BackColor = System.Drawing.Color.Black;
            this.m_PanelRightTopConditionBuilder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelPowerTrade);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelHV);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelCMO);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelDonchian);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelCMF);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelAROON);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelAlligator);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelMovAvg);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelATR);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelRSI);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelDEMA);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelTEMA);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_panelIchimoku);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelOPM);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelPowerBlaster);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelPVT);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelStochastic);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelROC);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelPivotPoint);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelSwing);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelSuperTrend);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelVolume);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelOI);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelKeltner);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelBollinger);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_ComboBoxMovAvgConditions);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelPriceQuery);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelTRIX);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelADX);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelCCI);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelWilliams);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelParabolicSAR);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelMACD);
            m_PanelRightTopConditionBuilder.Controls.Add(this.m_PanelAddModifyConditionButtons);
            m_PanelRightTopConditionBuilder.Dock = System.Windows.Forms.DockStyle.Top;
            m_PanelRightTopConditionBuilder.Location = new System.Drawing.Point(211, 3);
            m_PanelRightTopConditionBuilder.Name = "m_PanelRightTopConditionBuilder";
            m_PanelRightTopConditionBuilder.Size = new System.Drawing.Size(514, 253);
            m_PanelRightTopConditionBuilder.TabIndex = 9;
            // 
            // m_PanelPowerTrade
            // 
            this.m_PanelPowerTrade.Controls.Add(this.m_TextBoxNBarPowerTrade);
            this.m_PanelPowerTrade.Controls.Add(this.m_TextBoxZPercentPowerTrade);
            this.m_PanelPowerTrade.Controls.Add(this.label6);
            this.m_PanelPowerTrade.Controls.Add(this.label22);
            this.m_PanelPowerTrade.Controls.Add(this.m_ComboBoxDataFreqPowerTrade);
            this.m_PanelPowerTrade.Controls.Add(this.m_labelDataFreqPowerTrade);
            this.m_PanelPowerTrade.Controls.Add(this.m_ComboBoxPowerTradeCondition);
            this.m_PanelPowerTrade.Controls.Add(this.groupBox5);
            this.m_PanelPowerTrade.Location = new System.Drawing.Point(276, 166);
            this.m_PanelPowerTrade.Name = "m_PanelPowerTrade";
            this.m_PanelPowerTrade.Size = new System.Drawing.Size(10, 10);
            this.m_PanelPowerTrade.TabIndex = 62;
            // 
            // m_TextBoxNBarPowerTrade
            // 
            this.m_TextBoxNBarPowerTrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxNBarPowerTrade.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxNBarPowerTrade.Location = new System.Drawing.Point(83, 85);
            this.m_TextBoxNBarPowerTrade.MaxLength = 4;
            this.m_TextBoxNBarPowerTrade.Name = "m_TextBoxNBarPowerTrade";
            this.m_TextBoxNBarPowerTrade.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxNBarPowerTrade.TabIndex = 76;
            // 
            // m_TextBoxZPercentPowerTrade
            // 
            this.m_TextBoxZPercentPowerTrade.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxZPercentPowerTrade.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxZPercentPowerTrade.Location = new System.Drawing.Point(83, 63);
            this.m_TextBoxZPercentPowerTrade.MaxLength = 4;
            this.m_TextBoxZPercentPowerTrade.Name = "m_TextBoxZPercentPowerTrade";
            this.m_TextBoxZPercentPowerTrade.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxZPercentPowerTrade.TabIndex = 77;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.CausesValidation = false;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(40, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 74;
            this.label6.Text = "N Bars";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.CausesValidation = false;
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(53, 71);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(25, 13);
            this.label22.TabIndex = 54;
            this.label22.Text = "Z %";
            // 
            // m_ComboBoxDataFreqPowerTrade
            // 
            this.m_ComboBoxDataFreqPowerTrade.CausesValidation = false;
            this.m_ComboBoxDataFreqPowerTrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxDataFreqPowerTrade.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxDataFreqPowerTrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxDataFreqPowerTrade.FormattingEnabled = true;
            this.m_ComboBoxDataFreqPowerTrade.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxDataFreqPowerTrade.Name = "m_ComboBoxDataFreqPowerTrade";
            this.m_ComboBoxDataFreqPowerTrade.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxDataFreqPowerTrade.TabIndex = 2;
            // 
            // m_labelDataFreqPowerTrade
            // 
            this.m_labelDataFreqPowerTrade.AutoSize = true;
            this.m_labelDataFreqPowerTrade.CausesValidation = false;
            this.m_labelDataFreqPowerTrade.ForeColor = System.Drawing.Color.White;
            this.m_labelDataFreqPowerTrade.Location = new System.Drawing.Point(24, 44);
            this.m_labelDataFreqPowerTrade.Name = "m_labelDataFreqPowerTrade";
            this.m_labelDataFreqPowerTrade.Size = new System.Drawing.Size(54, 13);
            this.m_labelDataFreqPowerTrade.TabIndex = 48;
            this.m_labelDataFreqPowerTrade.Text = "Data Freq";
            // 
            // m_ComboBoxPowerTradeCondition
            // 
            this.m_ComboBoxPowerTradeCondition.CausesValidation = false;
            this.m_ComboBoxPowerTradeCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPowerTradeCondition.FormattingEnabled = true;
            this.m_ComboBoxPowerTradeCondition.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxPowerTradeCondition.Name = "m_ComboBoxPowerTradeCondition";
            this.m_ComboBoxPowerTradeCondition.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxPowerTradeCondition.TabIndex = 1;
            this.m_ComboBoxPowerTradeCondition.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxPowerTradeCondition_SelectedValueChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.m_RadioButtonOpenInBarPowerTrade);
            this.groupBox5.Controls.Add(this.m_RadioButtonRealTimePowerTrade);
            this.groupBox5.Location = new System.Drawing.Point(244, 35);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(199, 27);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            // 
            // m_RadioButtonOpenInBarPowerTrade
            // 
            this.m_RadioButtonOpenInBarPowerTrade.AutoSize = true;
            this.m_RadioButtonOpenInBarPowerTrade.Location = new System.Drawing.Point(10, 8);
            this.m_RadioButtonOpenInBarPowerTrade.Name = "m_RadioButtonOpenInBarPowerTrade";
            this.m_RadioButtonOpenInBarPowerTrade.Size = new System.Drawing.Size(82, 17);
            this.m_RadioButtonOpenInBarPowerTrade.TabIndex = 3;
            this.m_RadioButtonOpenInBarPowerTrade.TabStop = true;
            this.m_RadioButtonOpenInBarPowerTrade.Text = "Open In Bar";
            this.m_RadioButtonOpenInBarPowerTrade.UseVisualStyleBackColor = true;
            this.m_RadioButtonOpenInBarPowerTrade.CheckedChanged += new System.EventHandler(this.m_RadioButtonOpenInBarPowerTrade_CheckedChanged);
            // 
            // m_RadioButtonRealTimePowerTrade
            // 
            this.m_RadioButtonRealTimePowerTrade.AutoSize = true;
            this.m_RadioButtonRealTimePowerTrade.Location = new System.Drawing.Point(119, 8);
            this.m_RadioButtonRealTimePowerTrade.Name = "m_RadioButtonRealTimePowerTrade";
            this.m_RadioButtonRealTimePowerTrade.Size = new System.Drawing.Size(73, 17);
            this.m_RadioButtonRealTimePowerTrade.TabIndex = 3;
            this.m_RadioButtonRealTimePowerTrade.TabStop = true;
            this.m_RadioButtonRealTimePowerTrade.Text = "Real Time";
            this.m_RadioButtonRealTimePowerTrade.UseVisualStyleBackColor = true;
            // 
            // m_PanelHV
            // 
            this.m_PanelHV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelHV.Controls.Add(this.m_TextBoxHVAnnualizationFactor);
            this.m_PanelHV.Controls.Add(this.m_LabelHVAnnualizationFactor);
            this.m_PanelHV.Controls.Add(this.m_TextBoxHVPeriod);
            this.m_PanelHV.Controls.Add(this.m_LabelHVPeriod);
            this.m_PanelHV.Controls.Add(this.m_TextBoxHVNBar);
            this.m_PanelHV.Controls.Add(this.m_LabelHVNBars);
            this.m_PanelHV.Controls.Add(this.m_ComboBoxHVMovAvg);
            this.m_PanelHV.Controls.Add(this.m_LabelHVMovAvg);
            this.m_PanelHV.Controls.Add(this.m_TextBoxHVPercentageZ);
            this.m_PanelHV.Controls.Add(this.m_TextBoxHVMovAvgPeriod);
            this.m_PanelHV.Controls.Add(this.m_LabelPercentZ);
            this.m_PanelHV.Controls.Add(this.m_ComboBoxHVDataFreq);
            this.m_PanelHV.Controls.Add(this.comboBox11);
            this.m_PanelHV.Controls.Add(this.m_LabelHVMovAvgPeriod);
            this.m_PanelHV.Controls.Add(this.label28);
            this.m_PanelHV.Controls.Add(this.m_LabelHVDataFreq);
            this.m_PanelHV.Controls.Add(this.m_ComboBoxHVConditions);
            this.m_PanelHV.Controls.Add(this.m_GroupBoxHV);
            this.m_PanelHV.Location = new System.Drawing.Point(88, 190);
            this.m_PanelHV.Name = "m_PanelHV";
            this.m_PanelHV.Size = new System.Drawing.Size(25, 14);
            this.m_PanelHV.TabIndex = 61;
            // 
            // m_TextBoxHVAnnualizationFactor
            // 
            this.m_TextBoxHVAnnualizationFactor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxHVAnnualizationFactor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxHVAnnualizationFactor.Location = new System.Drawing.Point(384, 112);
            this.m_TextBoxHVAnnualizationFactor.MaxLength = 6;
            this.m_TextBoxHVAnnualizationFactor.Name = "m_TextBoxHVAnnualizationFactor";
            this.m_TextBoxHVAnnualizationFactor.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxHVAnnualizationFactor.TabIndex = 78;
            // 
            // m_LabelHVAnnualizationFactor
            // 
            this.m_LabelHVAnnualizationFactor.AutoSize = true;
            this.m_LabelHVAnnualizationFactor.CausesValidation = false;
            this.m_LabelHVAnnualizationFactor.ForeColor = System.Drawing.Color.White;
            this.m_LabelHVAnnualizationFactor.Location = new System.Drawing.Point(279, 114);
            this.m_LabelHVAnnualizationFactor.Name = "m_LabelHVAnnualizationFactor";
            this.m_LabelHVAnnualizationFactor.Size = new System.Drawing.Size(103, 13);
            this.m_LabelHVAnnualizationFactor.TabIndex = 77;
            this.m_LabelHVAnnualizationFactor.Text = "Annualization Factor";
            // 
            // m_TextBoxHVPeriod
            // 
            this.m_TextBoxHVPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxHVPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxHVPeriod.Location = new System.Drawing.Point(89, 63);
            this.m_TextBoxHVPeriod.MaxLength = 4;
            this.m_TextBoxHVPeriod.Name = "m_TextBoxHVPeriod";
            this.m_TextBoxHVPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxHVPeriod.TabIndex = 75;
            // 
            // m_LabelHVPeriod
            // 
            this.m_LabelHVPeriod.AutoSize = true;
            this.m_LabelHVPeriod.CausesValidation = false;
            this.m_LabelHVPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelHVPeriod.Location = new System.Drawing.Point(24, 70);
            this.m_LabelHVPeriod.Name = "m_LabelHVPeriod";
            this.m_LabelHVPeriod.Size = new System.Drawing.Size(55, 13);
            this.m_LabelHVPeriod.TabIndex = 76;
            this.m_LabelHVPeriod.Text = "HV Period";
            // 
            // m_TextBoxHVNBar
            // 
            this.m_TextBoxHVNBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxHVNBar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxHVNBar.Location = new System.Drawing.Point(89, 105);
            this.m_TextBoxHVNBar.MaxLength = 4;
            this.m_TextBoxHVNBar.Name = "m_TextBoxHVNBar";
            this.m_TextBoxHVNBar.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxHVNBar.TabIndex = 10;
            // 
            // m_LabelHVNBars
            // 
            this.m_LabelHVNBars.AutoSize = true;
            this.m_LabelHVNBars.CausesValidation = false;
            this.m_LabelHVNBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelHVNBars.Location = new System.Drawing.Point(22, 109);
            this.m_LabelHVNBars.Name = "m_LabelHVNBars";
            this.m_LabelHVNBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelHVNBars.TabIndex = 74;
            this.m_LabelHVNBars.Text = "N Bars";
            // 
            // m_ComboBoxHVMovAvg
            // 
            this.m_ComboBoxHVMovAvg.CausesValidation = false;
            this.m_ComboBoxHVMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxHVMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxHVMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxHVMovAvg.FormattingEnabled = true;
            this.m_ComboBoxHVMovAvg.Location = new System.Drawing.Point(300, 65);
            this.m_ComboBoxHVMovAvg.Name = "m_ComboBoxHVMovAvg";
            this.m_ComboBoxHVMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxHVMovAvg.TabIndex = 6;
            // 
            // m_LabelHVMovAvg
            // 
            this.m_LabelHVMovAvg.AutoSize = true;
            this.m_LabelHVMovAvg.CausesValidation = false;
            this.m_LabelHVMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelHVMovAvg.Location = new System.Drawing.Point(241, 67);
            this.m_LabelHVMovAvg.Name = "m_LabelHVMovAvg";
            this.m_LabelHVMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelHVMovAvg.TabIndex = 56;
            this.m_LabelHVMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxHVPercentageZ
            // 
            this.m_TextBoxHVPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxHVPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxHVPercentageZ.Location = new System.Drawing.Point(89, 84);
            this.m_TextBoxHVPercentageZ.MaxLength = 4;
            this.m_TextBoxHVPercentageZ.Name = "m_TextBoxHVPercentageZ";
            this.m_TextBoxHVPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxHVPercentageZ.TabIndex = 9;
            // 
            // m_TextBoxHVMovAvgPeriod
            // 
            this.m_TextBoxHVMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxHVMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxHVMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
            this.m_TextBoxHVMovAvgPeriod.MaxLength = 4;
            this.m_TextBoxHVMovAvgPeriod.Name = "m_TextBoxHVMovAvgPeriod";
            this.m_TextBoxHVMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxHVMovAvgPeriod.TabIndex = 8;
            // 
            // m_LabelPercentZ
            // 
            this.m_LabelPercentZ.AutoSize = true;
            this.m_LabelPercentZ.CausesValidation = false;
            this.m_LabelPercentZ.ForeColor = System.Drawing.Color.White;
            this.m_LabelPercentZ.Location = new System.Drawing.Point(24, 87);
            this.m_LabelPercentZ.Name = "m_LabelPercentZ";
            this.m_LabelPercentZ.Size = new System.Drawing.Size(25, 13);
            this.m_LabelPercentZ.TabIndex = 54;
            this.m_LabelPercentZ.Text = "Z %";
            // 
            // m_ComboBoxHVDataFreq
            // 
            this.m_ComboBoxHVDataFreq.CausesValidation = false;
            this.m_ComboBoxHVDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxHVDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxHVDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxHVDataFreq.FormattingEnabled = true;
            this.m_ComboBoxHVDataFreq.Location = new System.Drawing.Point(89, 41);
            this.m_ComboBoxHVDataFreq.Name = "m_ComboBoxHVDataFreq";
            this.m_ComboBoxHVDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxHVDataFreq.TabIndex = 2;
            // 
            // comboBox11
            // 
            this.comboBox11.CausesValidation = false;
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Location = new System.Drawing.Point(384, 89);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(59, 21);
            this.comboBox11.TabIndex = 7;
            this.comboBox11.Visible = false;
            // 
            // m_LabelHVMovAvgPeriod
            // 
            this.m_LabelHVMovAvgPeriod.AutoSize = true;
            this.m_LabelHVMovAvgPeriod.CausesValidation = false;
            this.m_LabelHVMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelHVMovAvgPeriod.Location = new System.Drawing.Point(299, 93);
            this.m_LabelHVMovAvgPeriod.Name = "m_LabelHVMovAvgPeriod";
            this.m_LabelHVMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelHVMovAvgPeriod.TabIndex = 52;
            this.m_LabelHVMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.CausesValidation = false;
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(296, 92);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(77, 13);
            this.label28.TabIndex = 51;
            this.label28.Text = "Mov.Avg Input";
            this.label28.Visible = false;
            // 
            // m_LabelHVDataFreq
            // 
            this.m_LabelHVDataFreq.AutoSize = true;
            this.m_LabelHVDataFreq.CausesValidation = false;
            this.m_LabelHVDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelHVDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelHVDataFreq.Name = "m_LabelHVDataFreq";
            this.m_LabelHVDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelHVDataFreq.TabIndex = 48;
            this.m_LabelHVDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxHVConditions
            // 
            this.m_ComboBoxHVConditions.CausesValidation = false;
            this.m_ComboBoxHVConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxHVConditions.FormattingEnabled = true;
            this.m_ComboBoxHVConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxHVConditions.Name = "m_ComboBoxHVConditions";
            this.m_ComboBoxHVConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxHVConditions.TabIndex = 1;
            this.m_ComboBoxHVConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxHVConditions_SelectedValueChanged);
            // 
            // m_GroupBoxHV
            // 
            this.m_GroupBoxHV.Controls.Add(this.m_RadioButtonHVOpenBar);
            this.m_GroupBoxHV.Controls.Add(this.m_RadioButtonHVRealTime);
            this.m_GroupBoxHV.Location = new System.Drawing.Point(244, 35);
            this.m_GroupBoxHV.Name = "m_GroupBoxHV";
            this.m_GroupBoxHV.Size = new System.Drawing.Size(199, 27);
            this.m_GroupBoxHV.TabIndex = 3;
            this.m_GroupBoxHV.TabStop = false;
            // 
            // m_RadioButtonHVOpenBar
            // 
            this.m_RadioButtonHVOpenBar.AutoSize = true;
            this.m_RadioButtonHVOpenBar.Location = new System.Drawing.Point(10, 8);
            this.m_RadioButtonHVOpenBar.Name = "m_RadioButtonHVOpenBar";
            this.m_RadioButtonHVOpenBar.Size = new System.Drawing.Size(82, 17);
            this.m_RadioButtonHVOpenBar.TabIndex = 3;
            this.m_RadioButtonHVOpenBar.TabStop = true;
            this.m_RadioButtonHVOpenBar.Text = "Open In Bar";
            this.m_RadioButtonHVOpenBar.UseVisualStyleBackColor = true;
            this.m_RadioButtonHVOpenBar.CheckedChanged += new System.EventHandler(this.m_RadioButtonHVOpenBar_CheckedChanged);
            // 
            // m_RadioButtonHVRealTime
            // 
            this.m_RadioButtonHVRealTime.AutoSize = true;
            this.m_RadioButtonHVRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RadioButtonHVRealTime.Name = "m_RadioButtonHVRealTime";
            this.m_RadioButtonHVRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RadioButtonHVRealTime.TabIndex = 3;
            this.m_RadioButtonHVRealTime.TabStop = true;
            this.m_RadioButtonHVRealTime.Text = "Real Time";
            this.m_RadioButtonHVRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelCMO
            // 
            this.m_PanelCMO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelCMO.Controls.Add(this.m_TextBoxCMOValue);
            this.m_PanelCMO.Controls.Add(this.m_TextBoxCMONoOfBars);
            this.m_PanelCMO.Controls.Add(this.m_LabelCMONBars);
            this.m_PanelCMO.Controls.Add(this.m_TextBoxCMOOBZone);
            this.m_PanelCMO.Controls.Add(this.m_TextBoxCMOOSZone);
            this.m_PanelCMO.Controls.Add(this.m_LabelCMOOBZone);
            this.m_PanelCMO.Controls.Add(this.m_ComboBoxCMOMovAvg);
            this.m_PanelCMO.Controls.Add(this.m_LabelCMOMovingAvg);
            this.m_PanelCMO.Controls.Add(this.m_TextBoxCMOPercentageZ);
            this.m_PanelCMO.Controls.Add(this.m_TextBoxCMOMovAvgPeriod);
            this.m_PanelCMO.Controls.Add(this.m_TextBoxCMOPeriod);
            this.m_PanelCMO.Controls.Add(this.m_LabelCMOZIndex);
            this.m_PanelCMO.Controls.Add(this.m_ComboBoxCMODataFreq);
            this.m_PanelCMO.Controls.Add(this.m_LabelCMOMovAvgPeriod);
            this.m_PanelCMO.Controls.Add(this.label26);
            this.m_PanelCMO.Controls.Add(this.m_LabelCMOPeriod);
            this.m_PanelCMO.Controls.Add(this.m_LabelCMODataFreq);
            this.m_PanelCMO.Controls.Add(this.m_ComboBoxCMOConditions);
            this.m_PanelCMO.Controls.Add(this.m_GBCMOQueryIndicator);
            this.m_PanelCMO.Controls.Add(this.m_ComboBoxCMOFieldType);
            this.m_PanelCMO.Location = new System.Drawing.Point(212, 171);
            this.m_PanelCMO.Name = "m_PanelCMO";
            this.m_PanelCMO.Size = new System.Drawing.Size(27, 21);
            this.m_PanelCMO.TabIndex = 4;
            // 
            // m_TextBoxCMOValue
            // 
            this.m_TextBoxCMOValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMOValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMOValue.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxCMOValue.MaxLength = 3;
            this.m_TextBoxCMOValue.Name = "m_TextBoxCMOValue";
            this.m_TextBoxCMOValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMOValue.TabIndex = 5;
            // 
            // m_TextBoxCMONoOfBars
            // 
            this.m_TextBoxCMONoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMONoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMONoOfBars.Location = new System.Drawing.Point(84, 130);
            this.m_TextBoxCMONoOfBars.MaxLength = 4;
            this.m_TextBoxCMONoOfBars.Name = "m_TextBoxCMONoOfBars";
            this.m_TextBoxCMONoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMONoOfBars.TabIndex = 10;
            // 
            // m_LabelCMONBars
            // 
            this.m_LabelCMONBars.AutoSize = true;
            this.m_LabelCMONBars.CausesValidation = false;
            this.m_LabelCMONBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMONBars.Location = new System.Drawing.Point(24, 134);
            this.m_LabelCMONBars.Name = "m_LabelCMONBars";
            this.m_LabelCMONBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelCMONBars.TabIndex = 74;
            this.m_LabelCMONBars.Text = "N Bars";
            // 
            // m_TextBoxCMOOBZone
            // 
            this.m_TextBoxCMOOBZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMOOBZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMOOBZone.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxCMOOBZone.MaxLength = 4;
            this.m_TextBoxCMOOBZone.Name = "m_TextBoxCMOOBZone";
            this.m_TextBoxCMOOBZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMOOBZone.TabIndex = 5;
            // 
            // m_TextBoxCMOOSZone
            // 
            this.m_TextBoxCMOOSZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMOOSZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMOOSZone.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxCMOOSZone.MaxLength = 4;
            this.m_TextBoxCMOOSZone.Name = "m_TextBoxCMOOSZone";
            this.m_TextBoxCMOOSZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMOOSZone.TabIndex = 5;
            // 
            // m_LabelCMOOBZone
            // 
            this.m_LabelCMOOBZone.AutoSize = true;
            this.m_LabelCMOOBZone.CausesValidation = false;
            this.m_LabelCMOOBZone.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMOOBZone.Location = new System.Drawing.Point(24, 90);
            this.m_LabelCMOOBZone.Name = "m_LabelCMOOBZone";
            this.m_LabelCMOOBZone.Size = new System.Drawing.Size(50, 13);
            this.m_LabelCMOOBZone.TabIndex = 58;
            this.m_LabelCMOOBZone.Text = "OB Zone";
            // 
            // m_ComboBoxCMOMovAvg
            // 
            this.m_ComboBoxCMOMovAvg.CausesValidation = false;
            this.m_ComboBoxCMOMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCMOMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxCMOMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxCMOMovAvg.FormattingEnabled = true;
            this.m_ComboBoxCMOMovAvg.Location = new System.Drawing.Point(300, 65);
            this.m_ComboBoxCMOMovAvg.Name = "m_ComboBoxCMOMovAvg";
            this.m_ComboBoxCMOMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxCMOMovAvg.TabIndex = 6;
            // 
            // m_LabelCMOMovingAvg
            // 
            this.m_LabelCMOMovingAvg.AutoSize = true;
            this.m_LabelCMOMovingAvg.CausesValidation = false;
            this.m_LabelCMOMovingAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMOMovingAvg.Location = new System.Drawing.Point(241, 67);
            this.m_LabelCMOMovingAvg.Name = "m_LabelCMOMovingAvg";
            this.m_LabelCMOMovingAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelCMOMovingAvg.TabIndex = 56;
            this.m_LabelCMOMovingAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxCMOPercentageZ
            // 
            this.m_TextBoxCMOPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMOPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMOPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxCMOPercentageZ.MaxLength = 4;
            this.m_TextBoxCMOPercentageZ.Name = "m_TextBoxCMOPercentageZ";
            this.m_TextBoxCMOPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMOPercentageZ.TabIndex = 9;
            // 
            // m_TextBoxCMOMovAvgPeriod
            // 
            this.m_TextBoxCMOMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMOMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMOMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
            this.m_TextBoxCMOMovAvgPeriod.MaxLength = 4;
            this.m_TextBoxCMOMovAvgPeriod.Name = "m_TextBoxCMOMovAvgPeriod";
            this.m_TextBoxCMOMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMOMovAvgPeriod.TabIndex = 8;
            // 
            // m_TextBoxCMOPeriod
            // 
            this.m_TextBoxCMOPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMOPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMOPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxCMOPeriod.MaxLength = 4;
            this.m_TextBoxCMOPeriod.Name = "m_TextBoxCMOPeriod";
            this.m_TextBoxCMOPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMOPeriod.TabIndex = 4;
            // 
            // m_LabelCMOZIndex
            // 
            this.m_LabelCMOZIndex.AutoSize = true;
            this.m_LabelCMOZIndex.CausesValidation = false;
            this.m_LabelCMOZIndex.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMOZIndex.Location = new System.Drawing.Point(24, 112);
            this.m_LabelCMOZIndex.Name = "m_LabelCMOZIndex";
            this.m_LabelCMOZIndex.Size = new System.Drawing.Size(25, 13);
            this.m_LabelCMOZIndex.TabIndex = 54;
            this.m_LabelCMOZIndex.Text = "Z %";
            // 
            // m_ComboBoxCMODataFreq
            // 
            this.m_ComboBoxCMODataFreq.CausesValidation = false;
            this.m_ComboBoxCMODataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCMODataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxCMODataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxCMODataFreq.FormattingEnabled = true;
            this.m_ComboBoxCMODataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxCMODataFreq.Name = "m_ComboBoxCMODataFreq";
            this.m_ComboBoxCMODataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxCMODataFreq.TabIndex = 2;
            // 
            // m_LabelCMOMovAvgPeriod
            // 
            this.m_LabelCMOMovAvgPeriod.AutoSize = true;
            this.m_LabelCMOMovAvgPeriod.CausesValidation = false;
            this.m_LabelCMOMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMOMovAvgPeriod.Location = new System.Drawing.Point(274, 93);
            this.m_LabelCMOMovAvgPeriod.Name = "m_LabelCMOMovAvgPeriod";
            this.m_LabelCMOMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelCMOMovAvgPeriod.TabIndex = 52;
            this.m_LabelCMOMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.CausesValidation = false;
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(280, 93);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 13);
            this.label26.TabIndex = 51;
            this.label26.Text = "Mov.Avg Input";
            this.label26.Visible = false;
            // 
            // m_LabelCMOPeriod
            // 
            this.m_LabelCMOPeriod.AutoSize = true;
            this.m_LabelCMOPeriod.CausesValidation = false;
            this.m_LabelCMOPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMOPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelCMOPeriod.Name = "m_LabelCMOPeriod";
            this.m_LabelCMOPeriod.Size = new System.Drawing.Size(64, 13);
            this.m_LabelCMOPeriod.TabIndex = 50;
            this.m_LabelCMOPeriod.Text = "CMO Period";
            // 
            // m_LabelCMODataFreq
            // 
            this.m_LabelCMODataFreq.AutoSize = true;
            this.m_LabelCMODataFreq.CausesValidation = false;
            this.m_LabelCMODataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMODataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelCMODataFreq.Name = "m_LabelCMODataFreq";
            this.m_LabelCMODataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelCMODataFreq.TabIndex = 48;
            this.m_LabelCMODataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxCMOConditions
            // 
            this.m_ComboBoxCMOConditions.CausesValidation = false;
            this.m_ComboBoxCMOConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCMOConditions.FormattingEnabled = true;
            this.m_ComboBoxCMOConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxCMOConditions.Name = "m_ComboBoxCMOConditions";
            this.m_ComboBoxCMOConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxCMOConditions.TabIndex = 1;
            this.m_ComboBoxCMOConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxCMOConditions_SelectedValueChanged);
            // 
            // m_GBCMOQueryIndicator
            // 
            this.m_GBCMOQueryIndicator.Controls.Add(this.m_RBCMOOpenInBar);
            this.m_GBCMOQueryIndicator.Controls.Add(this.m_RBCMORealTime);
            this.m_GBCMOQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBCMOQueryIndicator.Name = "m_GBCMOQueryIndicator";
            this.m_GBCMOQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBCMOQueryIndicator.TabIndex = 3;
            this.m_GBCMOQueryIndicator.TabStop = false;
            // 
            // m_RBCMOOpenInBar
            // 
            this.m_RBCMOOpenInBar.AutoSize = true;
            this.m_RBCMOOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBCMOOpenInBar.Name = "m_RBCMOOpenInBar";
            this.m_RBCMOOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBCMOOpenInBar.TabIndex = 3;
            this.m_RBCMOOpenInBar.TabStop = true;
            this.m_RBCMOOpenInBar.Text = "Open In Bar";
            this.m_RBCMOOpenInBar.UseVisualStyleBackColor = true;
            // 
            // m_RBCMORealTime
            // 
            this.m_RBCMORealTime.AutoSize = true;
            this.m_RBCMORealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBCMORealTime.Name = "m_RBCMORealTime";
            this.m_RBCMORealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBCMORealTime.TabIndex = 3;
            this.m_RBCMORealTime.TabStop = true;
            this.m_RBCMORealTime.Text = "Real Time";
            this.m_RBCMORealTime.UseVisualStyleBackColor = true;
            // 
            // m_ComboBoxCMOFieldType
            // 
            this.m_ComboBoxCMOFieldType.CausesValidation = false;
            this.m_ComboBoxCMOFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCMOFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxCMOFieldType.FormattingEnabled = true;
            this.m_ComboBoxCMOFieldType.Location = new System.Drawing.Point(364, 89);
            this.m_ComboBoxCMOFieldType.Name = "m_ComboBoxCMOFieldType";
            this.m_ComboBoxCMOFieldType.Size = new System.Drawing.Size(70, 21);
            this.m_ComboBoxCMOFieldType.TabIndex = 7;
            this.m_ComboBoxCMOFieldType.Visible = false;
            // 
            // m_PanelDonchian
            // 
            this.m_PanelDonchian.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelDonchian.Controls.Add(this.m_TextBoxDonNoOfBars);
            this.m_PanelDonchian.Controls.Add(this.m_LabelDonNoOfBars);
            this.m_PanelDonchian.Controls.Add(this.m_ComboBoxDonOHLCInput);
            this.m_PanelDonchian.Controls.Add(this.label5);
            this.m_PanelDonchian.Controls.Add(this.m_TextBoxDonPercentageZ);
            this.m_PanelDonchian.Controls.Add(this.m_TextBoxDonPeriod);
            this.m_PanelDonchian.Controls.Add(this.label12);
            this.m_PanelDonchian.Controls.Add(this.m_ComboBoxDonchianDataFreq);
            this.m_PanelDonchian.Controls.Add(this.m_ComboBoxDonInput);
            this.m_PanelDonchian.Controls.Add(this.label13);
            this.m_PanelDonchian.Controls.Add(this.label14);
            this.m_PanelDonchian.Controls.Add(this.label16);
            this.m_PanelDonchian.Controls.Add(this.m_ComboBoxDonchianConditions);
            this.m_PanelDonchian.Controls.Add(this.groupBox4);
            this.m_PanelDonchian.Location = new System.Drawing.Point(17, 147);
            this.m_PanelDonchian.Name = "m_PanelDonchian";
            this.m_PanelDonchian.Size = new System.Drawing.Size(45, 21);
            this.m_PanelDonchian.TabIndex = 4;
            // 
            // m_TextBoxDonNoOfBars
            // 
            this.m_TextBoxDonNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxDonNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxDonNoOfBars.Location = new System.Drawing.Point(84, 130);
            this.m_TextBoxDonNoOfBars.MaxLength = 4;
            this.m_TextBoxDonNoOfBars.Name = "m_TextBoxDonNoOfBars";
            this.m_TextBoxDonNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxDonNoOfBars.TabIndex = 61;
            // 
            // m_LabelDonNoOfBars
            // 
            this.m_LabelDonNoOfBars.AutoSize = true;
            this.m_LabelDonNoOfBars.CausesValidation = false;
            this.m_LabelDonNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelDonNoOfBars.Location = new System.Drawing.Point(24, 134);
            this.m_LabelDonNoOfBars.Name = "m_LabelDonNoOfBars";
            this.m_LabelDonNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelDonNoOfBars.TabIndex = 60;
            this.m_LabelDonNoOfBars.Text = "N Bars";
            // 
            // m_ComboBoxDonOHLCInput
            // 
            this.m_ComboBoxDonOHLCInput.CausesValidation = false;
            this.m_ComboBoxDonOHLCInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxDonOHLCInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxDonOHLCInput.FormattingEnabled = true;
            this.m_ComboBoxDonOHLCInput.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxDonOHLCInput.Name = "m_ComboBoxDonOHLCInput";
            this.m_ComboBoxDonOHLCInput.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxDonOHLCInput.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.CausesValidation = false;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(24, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 13);
            this.label5.TabIndex = 57;
            this.label5.Text = "OHLC";
            // 
            // m_TextBoxDonPercentageZ
            // 
            this.m_TextBoxDonPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxDonPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxDonPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxDonPercentageZ.MaxLength = 4;
            this.m_TextBoxDonPercentageZ.Name = "m_TextBoxDonPercentageZ";
            this.m_TextBoxDonPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxDonPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxDonPeriod
            // 
            this.m_TextBoxDonPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxDonPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxDonPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxDonPeriod.MaxLength = 4;
            this.m_TextBoxDonPeriod.Name = "m_TextBoxDonPeriod";
            this.m_TextBoxDonPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxDonPeriod.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.CausesValidation = false;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(24, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 13);
            this.label12.TabIndex = 54;
            this.label12.Text = "Z %";
            // 
            // m_ComboBoxDonchianDataFreq
            // 
            this.m_ComboBoxDonchianDataFreq.CausesValidation = false;
            this.m_ComboBoxDonchianDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxDonchianDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxDonchianDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxDonchianDataFreq.FormattingEnabled = true;
            this.m_ComboBoxDonchianDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxDonchianDataFreq.Name = "m_ComboBoxDonchianDataFreq";
            this.m_ComboBoxDonchianDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxDonchianDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxDonInput
            // 
            this.m_ComboBoxDonInput.CausesValidation = false;
            this.m_ComboBoxDonInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxDonInput.DropDownWidth = 120;
            this.m_ComboBoxDonInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxDonInput.FormattingEnabled = true;
            this.m_ComboBoxDonInput.Location = new System.Drawing.Point(294, 65);
            this.m_ComboBoxDonInput.Name = "m_ComboBoxDonInput";
            this.m_ComboBoxDonInput.Size = new System.Drawing.Size(149, 21);
            this.m_ComboBoxDonInput.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.CausesValidation = false;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(24, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 13);
            this.label13.TabIndex = 50;
            this.label13.Text = "Don. Period";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.CausesValidation = false;
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(24, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 48;
            this.label14.Text = "Data Freq";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.CausesValidation = false;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(240, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 49;
            this.label16.Text = "Don. Input";
            // 
            // m_ComboBoxDonchianConditions
            // 
            this.m_ComboBoxDonchianConditions.CausesValidation = false;
            this.m_ComboBoxDonchianConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxDonchianConditions.FormattingEnabled = true;
            this.m_ComboBoxDonchianConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxDonchianConditions.Name = "m_ComboBoxDonchianConditions";
            this.m_ComboBoxDonchianConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxDonchianConditions.TabIndex = 1;
            this.m_ComboBoxDonchianConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxDonchianConditions_SelectedValueChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_RBDonChianOpenInBar);
            this.groupBox4.Controls.Add(this.m_RBDonChianRealTime);
            this.groupBox4.Location = new System.Drawing.Point(244, 35);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(199, 27);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            // 
            // m_RBDonChianOpenInBar
            // 
            this.m_RBDonChianOpenInBar.AutoSize = true;
            this.m_RBDonChianOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBDonChianOpenInBar.Name = "m_RBDonChianOpenInBar";
            this.m_RBDonChianOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBDonChianOpenInBar.TabIndex = 3;
            this.m_RBDonChianOpenInBar.TabStop = true;
            this.m_RBDonChianOpenInBar.Text = "Open In Bar";
            this.m_RBDonChianOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBDonChianOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBDonChianOpenInBar_CheckedChanged);
            // 
            // m_RBDonChianRealTime
            // 
            this.m_RBDonChianRealTime.AutoSize = true;
            this.m_RBDonChianRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBDonChianRealTime.Name = "m_RBDonChianRealTime";
            this.m_RBDonChianRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBDonChianRealTime.TabIndex = 3;
            this.m_RBDonChianRealTime.TabStop = true;
            this.m_RBDonChianRealTime.Text = "Real Time";
            this.m_RBDonChianRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelCMF
            // 
            this.m_PanelCMF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelCMF.Controls.Add(this.m_TextBoxCMFPeriod);
            this.m_PanelCMF.Controls.Add(this.m_LabelCMFPeriod);
            this.m_PanelCMF.Controls.Add(this.m_TextBoxCMFNBars);
            this.m_PanelCMF.Controls.Add(this.m_LabelCMFNBars);
            this.m_PanelCMF.Controls.Add(this.m_ComboBoxCMFMovAvg);
            this.m_PanelCMF.Controls.Add(this.m_LabelCMFMovAvg);
            this.m_PanelCMF.Controls.Add(this.m_TextBoxCMFZPercent);
            this.m_PanelCMF.Controls.Add(this.m_TextBoxCMFMovAvgPeriod);
            this.m_PanelCMF.Controls.Add(this.m_LabelCMFPercentage);
            this.m_PanelCMF.Controls.Add(this.m_ComboBoxCMFDataFreq);
            this.m_PanelCMF.Controls.Add(this.comboBox9);
            this.m_PanelCMF.Controls.Add(this.m_LabelCMFMovAvgPeriod);
            this.m_PanelCMF.Controls.Add(this.label27);
            this.m_PanelCMF.Controls.Add(this.m_LabelCMFDataFreq);
            this.m_PanelCMF.Controls.Add(this.m_ComboBoxCMFConditions);
            this.m_PanelCMF.Controls.Add(this.m_GBCMFQueryIndicator);
            this.m_PanelCMF.Location = new System.Drawing.Point(38, 58);
            this.m_PanelCMF.Name = "m_PanelCMF";
            this.m_PanelCMF.Size = new System.Drawing.Size(15, 10);
            this.m_PanelCMF.TabIndex = 4;
            // 
            // m_TextBoxCMFPeriod
            // 
            this.m_TextBoxCMFPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMFPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMFPeriod.Location = new System.Drawing.Point(89, 63);
            this.m_TextBoxCMFPeriod.MaxLength = 4;
            this.m_TextBoxCMFPeriod.Name = "m_TextBoxCMFPeriod";
            this.m_TextBoxCMFPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCMFPeriod.TabIndex = 75;
            // 
            // m_LabelCMFPeriod
            // 
            this.m_LabelCMFPeriod.AutoSize = true;
            this.m_LabelCMFPeriod.CausesValidation = false;
            this.m_LabelCMFPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelCMFPeriod.Location = new System.Drawing.Point(24, 70);
            this.m_LabelCMFPeriod.Name = "m_LabelCMFPeriod";
            this.m_LabelCMFPeriod.Size = new System.Drawing.Size(62, 13);
            this.m_LabelCMFPeriod.TabIndex = 76;
            this.m_LabelCMFPeriod.Text = "CMF Period";
            // 
            // m_TextBoxCMFNBars
            // 
            this.m_TextBoxCMFNBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCMFNBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCMFNBars.Location = new System.Drawing.Point(89, 105);
            this.m_TextBoxCMFNBars.MaxLength = 4;
            this.m_TextBoxCMFNBars.Name = "m_TextBoxCMFNBars";
            this.m_TextBoxCMFNBars.Size = new System.Drawing.Size(59, 21);
        }
    }
}
