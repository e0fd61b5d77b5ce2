/*
 * Sets layout, fonts, visibility and event handlers for the form's TEMA, Ichimoku, OPM,
 * PowerBlaster, PVT and Stochastic condition panels.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_QueryModule;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder:TickerPlant_UI.frmUIBase 
    {
  


        #region Design Code
        /// <summary>
        /// Only assigns properties, so every control it touches must already be constructed before
        /// this runs.
        /// </summary>
        private void InitializeComponentPart6()
        {
            this.m_LabelTEMAPercentageZ.Size = new System.Drawing.Size(25, 13);
            this.m_LabelTEMAPercentageZ.TabIndex = 54;
            this.m_LabelTEMAPercentageZ.Text = "Z %";
            // 
            // m_ComboBoxTEMAX
            // 
            this.m_ComboBoxTEMAX.CausesValidation = false;
            this.m_ComboBoxTEMAX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxTEMAX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxTEMAX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxTEMAX.FormattingEnabled = true;
            this.m_ComboBoxTEMAX.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxTEMAX.Name = "m_ComboBoxTEMAX";
            this.m_ComboBoxTEMAX.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxTEMAX.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.CausesValidation = false;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(24, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 53;
            this.label4.Text = "X";
            // 
            // m_ComboBoxTEMAFreq
            // 
            this.m_ComboBoxTEMAFreq.CausesValidation = false;
            this.m_ComboBoxTEMAFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxTEMAFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxTEMAFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxTEMAFreq.FormattingEnabled = true;
            this.m_ComboBoxTEMAFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxTEMAFreq.Name = "m_ComboBoxTEMAFreq";
            this.m_ComboBoxTEMAFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxTEMAFreq.TabIndex = 2;
            // 
            // m_ComboBoxTEMAInputY
            // 
            this.m_ComboBoxTEMAInputY.CausesValidation = false;
            this.m_ComboBoxTEMAInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxTEMAInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxTEMAInputY.FormattingEnabled = true;
            this.m_ComboBoxTEMAInputY.Location = new System.Drawing.Point(384, 87);
            this.m_ComboBoxTEMAInputY.Name = "m_ComboBoxTEMAInputY";
            this.m_ComboBoxTEMAInputY.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxTEMAInputY.TabIndex = 7;
            // 
            // m_ComboBoxTEMAInputX
            // 
            this.m_ComboBoxTEMAInputX.CausesValidation = false;
            this.m_ComboBoxTEMAInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxTEMAInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxTEMAInputX.FormattingEnabled = true;
            this.m_ComboBoxTEMAInputX.Location = new System.Drawing.Point(84, 86);
            this.m_ComboBoxTEMAInputX.Name = "m_ComboBoxTEMAInputX";
            this.m_ComboBoxTEMAInputX.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxTEMAInputX.TabIndex = 6;
            this.m_ComboBoxTEMAInputX.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxTEMAInputX_SelectedIndexChanged);
            // 
            // m_LabelTEMAPeriodY
            // 
            this.m_LabelTEMAPeriodY.AutoSize = true;
            this.m_LabelTEMAPeriodY.CausesValidation = false;
            this.m_LabelTEMAPeriodY.ForeColor = System.Drawing.Color.White;
            this.m_LabelTEMAPeriodY.Location = new System.Drawing.Point(325, 114);
            this.m_LabelTEMAPeriodY.Name = "m_LabelTEMAPeriodY";
            this.m_LabelTEMAPeriodY.Size = new System.Drawing.Size(47, 13);
            this.m_LabelTEMAPeriodY.TabIndex = 52;
            this.m_LabelTEMAPeriodY.Text = "Period Y";
            // 
            // m_LabelTEMAInputY
            // 
            this.m_LabelTEMAInputY.AutoSize = true;
            this.m_LabelTEMAInputY.CausesValidation = false;
            this.m_LabelTEMAInputY.ForeColor = System.Drawing.Color.White;
            this.m_LabelTEMAInputY.Location = new System.Drawing.Point(325, 91);
            this.m_LabelTEMAInputY.Name = "m_LabelTEMAInputY";
            this.m_LabelTEMAInputY.Size = new System.Drawing.Size(41, 13);
            this.m_LabelTEMAInputY.TabIndex = 51;
            this.m_LabelTEMAInputY.Text = "Input Y";
            // 
            // m_LabelTEMAPeriodX
            // 
            this.m_LabelTEMAPeriodX.AutoSize = true;
            this.m_LabelTEMAPeriodX.CausesValidation = false;
            this.m_LabelTEMAPeriodX.ForeColor = System.Drawing.Color.White;
            this.m_LabelTEMAPeriodX.Location = new System.Drawing.Point(24, 113);
            this.m_LabelTEMAPeriodX.Name = "m_LabelTEMAPeriodX";
            this.m_LabelTEMAPeriodX.Size = new System.Drawing.Size(47, 13);
            this.m_LabelTEMAPeriodX.TabIndex = 50;
            this.m_LabelTEMAPeriodX.Text = "Period X";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.CausesValidation = false;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(24, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 48;
            this.label9.Text = "Data Freq";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.CausesValidation = false;
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(24, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 49;
            this.label10.Text = "Input X";
            // 
            // m_ComboBoxTEMAConditions
            // 
            this.m_ComboBoxTEMAConditions.CausesValidation = false;
            this.m_ComboBoxTEMAConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxTEMAConditions.FormattingEnabled = true;
            this.m_ComboBoxTEMAConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxTEMAConditions.Name = "m_ComboBoxTEMAConditions";
            this.m_ComboBoxTEMAConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxTEMAConditions.TabIndex = 1;
            this.m_ComboBoxTEMAConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxTEMAConditions_SelectedValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_RBTEMAOpenInBar);
            this.groupBox2.Controls.Add(this.m_RBTEMARealTime);
            this.groupBox2.Location = new System.Drawing.Point(244, 35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(199, 27);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // m_RBTEMAOpenInBar
            // 
            this.m_RBTEMAOpenInBar.AutoSize = true;
            this.m_RBTEMAOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBTEMAOpenInBar.Name = "m_RBTEMAOpenInBar";
            this.m_RBTEMAOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBTEMAOpenInBar.TabIndex = 3;
            this.m_RBTEMAOpenInBar.TabStop = true;
            this.m_RBTEMAOpenInBar.Text = "Open In Bar";
            this.m_RBTEMAOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBTEMAOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBTEMAOpenInBar_CheckedChanged);
            // 
            // m_RBTEMARealTime
            // 
            this.m_RBTEMARealTime.AutoSize = true;
            this.m_RBTEMARealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBTEMARealTime.Name = "m_RBTEMARealTime";
            this.m_RBTEMARealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBTEMARealTime.TabIndex = 3;
            this.m_RBTEMARealTime.TabStop = true;
            this.m_RBTEMARealTime.Text = "Real Time";
            this.m_RBTEMARealTime.UseVisualStyleBackColor = true;
            // 
            // m_ComboBoxTEMAOHLC
            // 
            this.m_ComboBoxTEMAOHLC.CausesValidation = false;
            this.m_ComboBoxTEMAOHLC.Enabled = false;
            this.m_ComboBoxTEMAOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxTEMAOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxTEMAOHLC.FormattingEnabled = true;
            this.m_ComboBoxTEMAOHLC.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxTEMAOHLC.Name = "m_ComboBoxTEMAOHLC";
            this.m_ComboBoxTEMAOHLC.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxTEMAOHLC.TabIndex = 4;
            // 
            // m_panelIchimoku
            // 
            this.m_panelIchimoku.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuPeriodX2);
            this.m_panelIchimoku.Controls.Add(this.m_TextBoxIchimokuPeriodX2);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuPeriodY1);
            this.m_panelIchimoku.Controls.Add(this.m_TextBoxIchimokuPeriodY1);
            this.m_panelIchimoku.Controls.Add(this.m_TextBoxIchimokuNoOfBars);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuNoOfBars);
            this.m_panelIchimoku.Controls.Add(this.m_ComboBoxIchimokuY);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuY);
            this.m_panelIchimoku.Controls.Add(this.m_TextBoxIchimokuZPercent);
            this.m_panelIchimoku.Controls.Add(this.m_TextBoxIchimokuPeriodY);
            this.m_panelIchimoku.Controls.Add(this.m_TextBoxIchimokuPeriodX);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuZPercent);
            this.m_panelIchimoku.Controls.Add(this.m_ComboBoxIchimokuX);
            this.m_panelIchimoku.Controls.Add(this.m_ComboBoxIchimokuOHLC);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchmokuX);
            this.m_panelIchimoku.Controls.Add(this.m_ComboBoxIchimokuDataFreq);
            this.m_panelIchimoku.Controls.Add(this.m_ComboBoxIchimokuInputY);
            this.m_panelIchimoku.Controls.Add(this.m_ComboBoxIchimokuInputX);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuPeriodY);
            this.m_panelIchimoku.Controls.Add(this.m_LableIchimokuY);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuPeriodX);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuDataFreq);
            this.m_panelIchimoku.Controls.Add(this.m_LabelIchimokuInputX);
            this.m_panelIchimoku.Controls.Add(this.m_ComboBoxIchimokuConditions);
            this.m_panelIchimoku.Controls.Add(this.m_GBIchimokuQueryIndicator);
            this.m_panelIchimoku.Location = new System.Drawing.Point(56, 5);
            this.m_panelIchimoku.Name = "m_panelIchimoku";
            this.m_panelIchimoku.Size = new System.Drawing.Size(430, 197);
            this.m_panelIchimoku.TabIndex = 8;
            // 
            // m_LabelIchimokuPeriodX2
            // 
            this.m_LabelIchimokuPeriodX2.AutoSize = true;
            this.m_LabelIchimokuPeriodX2.CausesValidation = false;
            this.m_LabelIchimokuPeriodX2.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuPeriodX2.Location = new System.Drawing.Point(24, 135);
            this.m_LabelIchimokuPeriodX2.Name = "m_LabelIchimokuPeriodX2";
            this.m_LabelIchimokuPeriodX2.Size = new System.Drawing.Size(60, 13);
            this.m_LabelIchimokuPeriodX2.TabIndex = 63;
            this.m_LabelIchimokuPeriodX2.Text = "Period KS1";
            // 
            // m_TextBoxIchimokuPeriodX2
            // 
            this.m_TextBoxIchimokuPeriodX2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIchimokuPeriodX2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIchimokuPeriodX2.Location = new System.Drawing.Point(84, 129);
            this.m_TextBoxIchimokuPeriodX2.MaxLength = 4;
            this.m_TextBoxIchimokuPeriodX2.Name = "m_TextBoxIchimokuPeriodX2";
            this.m_TextBoxIchimokuPeriodX2.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxIchimokuPeriodX2.TabIndex = 62;
            // 
            // m_LabelIchimokuPeriodY1
            // 
            this.m_LabelIchimokuPeriodY1.AutoSize = true;
            this.m_LabelIchimokuPeriodY1.CausesValidation = false;
            this.m_LabelIchimokuPeriodY1.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuPeriodY1.Location = new System.Drawing.Point(322, 93);
            this.m_LabelIchimokuPeriodY1.Name = "m_LabelIchimokuPeriodY1";
            this.m_LabelIchimokuPeriodY1.Size = new System.Drawing.Size(53, 13);
            this.m_LabelIchimokuPeriodY1.TabIndex = 61;
            this.m_LabelIchimokuPeriodY1.Text = "Period Y1";
            // 
            // m_TextBoxIchimokuPeriodY1
            // 
            this.m_TextBoxIchimokuPeriodY1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIchimokuPeriodY1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIchimokuPeriodY1.Location = new System.Drawing.Point(384, 87);
            this.m_TextBoxIchimokuPeriodY1.MaxLength = 4;
            this.m_TextBoxIchimokuPeriodY1.Name = "m_TextBoxIchimokuPeriodY1";
            this.m_TextBoxIchimokuPeriodY1.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxIchimokuPeriodY1.TabIndex = 60;
            this.m_TextBoxIchimokuPeriodY1.TextChanged += new System.EventHandler(this.m_TextBoxIchimokuPeriodY1_TextChanged);
            // 
            // m_TextBoxIchimokuNoOfBars
            // 
            this.m_TextBoxIchimokuNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIchimokuNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIchimokuNoOfBars.Location = new System.Drawing.Point(84, 173);
            this.m_TextBoxIchimokuNoOfBars.MaxLength = 4;
            this.m_TextBoxIchimokuNoOfBars.Name = "m_TextBoxIchimokuNoOfBars";
            this.m_TextBoxIchimokuNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxIchimokuNoOfBars.TabIndex = 59;
            // 
            // m_LabelIchimokuNoOfBars
            // 
            this.m_LabelIchimokuNoOfBars.AutoSize = true;
            this.m_LabelIchimokuNoOfBars.CausesValidation = false;
            this.m_LabelIchimokuNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuNoOfBars.Location = new System.Drawing.Point(24, 173);
            this.m_LabelIchimokuNoOfBars.Name = "m_LabelIchimokuNoOfBars";
            this.m_LabelIchimokuNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelIchimokuNoOfBars.TabIndex = 58;
            this.m_LabelIchimokuNoOfBars.Text = "N Bars";
            // 
            // m_ComboBoxIchimokuY
            // 
            this.m_ComboBoxIchimokuY.CausesValidation = false;
            this.m_ComboBoxIchimokuY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuY.DropDownWidth = 200;
            this.m_ComboBoxIchimokuY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxIchimokuY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxIchimokuY.FormattingEnabled = true;
            this.m_ComboBoxIchimokuY.Location = new System.Drawing.Point(300, 64);
            this.m_ComboBoxIchimokuY.Name = "m_ComboBoxIchimokuY";
            this.m_ComboBoxIchimokuY.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxIchimokuY.TabIndex = 5;
            this.m_ComboBoxIchimokuY.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxIchimokuY_SelectedValueChanged);
            // 
            // m_LabelIchimokuY
            // 
            this.m_LabelIchimokuY.AutoSize = true;
            this.m_LabelIchimokuY.CausesValidation = false;
            this.m_LabelIchimokuY.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuY.Location = new System.Drawing.Point(241, 67);
            this.m_LabelIchimokuY.Name = "m_LabelIchimokuY";
            this.m_LabelIchimokuY.Size = new System.Drawing.Size(53, 13);
            this.m_LabelIchimokuY.TabIndex = 56;
            this.m_LabelIchimokuY.Text = "             Y";
            // 
            // m_TextBoxIchimokuZPercent
            // 
            this.m_TextBoxIchimokuZPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIchimokuZPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIchimokuZPercent.Location = new System.Drawing.Point(84, 151);
            this.m_TextBoxIchimokuZPercent.MaxLength = 4;
            this.m_TextBoxIchimokuZPercent.Name = "m_TextBoxIchimokuZPercent";
            this.m_TextBoxIchimokuZPercent.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxIchimokuZPercent.TabIndex = 10;
            // 
            // m_TextBoxIchimokuPeriodY
            // 
            this.m_TextBoxIchimokuPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIchimokuPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIchimokuPeriodY.Location = new System.Drawing.Point(384, 110);
            this.m_TextBoxIchimokuPeriodY.MaxLength = 4;
            this.m_TextBoxIchimokuPeriodY.Name = "m_TextBoxIchimokuPeriodY";
            this.m_TextBoxIchimokuPeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxIchimokuPeriodY.TabIndex = 9;
            // 
            // m_TextBoxIchimokuPeriodX
            // 
            this.m_TextBoxIchimokuPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxIchimokuPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxIchimokuPeriodX.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxIchimokuPeriodX.MaxLength = 4;
            this.m_TextBoxIchimokuPeriodX.Name = "m_TextBoxIchimokuPeriodX";
            this.m_TextBoxIchimokuPeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxIchimokuPeriodX.TabIndex = 8;
            this.m_TextBoxIchimokuPeriodX.TextChanged += new System.EventHandler(this.m_TextBoxIchimokuPeriodX_TextChanged);
            // 
            // m_LabelIchimokuZPercent
            // 
            this.m_LabelIchimokuZPercent.AutoSize = true;
            this.m_LabelIchimokuZPercent.CausesValidation = false;
            this.m_LabelIchimokuZPercent.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuZPercent.Location = new System.Drawing.Point(25, 155);
            this.m_LabelIchimokuZPercent.Name = "m_LabelIchimokuZPercent";
            this.m_LabelIchimokuZPercent.Size = new System.Drawing.Size(25, 13);
            this.m_LabelIchimokuZPercent.TabIndex = 54;
            this.m_LabelIchimokuZPercent.Text = "Z %";
            // 
            // m_ComboBoxIchimokuX
            // 
            this.m_ComboBoxIchimokuX.CausesValidation = false;
            this.m_ComboBoxIchimokuX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxIchimokuX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxIchimokuX.FormattingEnabled = true;
            this.m_ComboBoxIchimokuX.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxIchimokuX.Name = "m_ComboBoxIchimokuX";
            this.m_ComboBoxIchimokuX.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxIchimokuX.TabIndex = 4;
            this.m_ComboBoxIchimokuX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxIchimokuX_SelectedValueChanged);
            // 
            // m_ComboBoxIchimokuOHLC
            // 
            this.m_ComboBoxIchimokuOHLC.CausesValidation = false;
            this.m_ComboBoxIchimokuOHLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxIchimokuOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxIchimokuOHLC.FormattingEnabled = true;
            this.m_ComboBoxIchimokuOHLC.Location = new System.Drawing.Point(84, 64);
            this.m_ComboBoxIchimokuOHLC.Name = "m_ComboBoxIchimokuOHLC";
            this.m_ComboBoxIchimokuOHLC.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxIchimokuOHLC.TabIndex = 4;
            // 
            // m_LabelIchmokuX
            // 
            this.m_LabelIchmokuX.AutoSize = true;
            this.m_LabelIchmokuX.CausesValidation = false;
            this.m_LabelIchmokuX.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchmokuX.Location = new System.Drawing.Point(24, 67);
            this.m_LabelIchmokuX.Name = "m_LabelIchmokuX";
            this.m_LabelIchmokuX.Size = new System.Drawing.Size(17, 13);
            this.m_LabelIchmokuX.TabIndex = 53;
            this.m_LabelIchmokuX.Text = " X";
            // 
            // m_ComboBoxIchimokuDataFreq
            // 
            this.m_ComboBoxIchimokuDataFreq.CausesValidation = false;
            this.m_ComboBoxIchimokuDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxIchimokuDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxIchimokuDataFreq.FormattingEnabled = true;
            this.m_ComboBoxIchimokuDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxIchimokuDataFreq.Name = "m_ComboBoxIchimokuDataFreq";
            this.m_ComboBoxIchimokuDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxIchimokuDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxIchimokuInputY
            // 
            this.m_ComboBoxIchimokuInputY.CausesValidation = false;
            this.m_ComboBoxIchimokuInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxIchimokuInputY.FormattingEnabled = true;
            this.m_ComboBoxIchimokuInputY.Location = new System.Drawing.Point(384, 87);
            this.m_ComboBoxIchimokuInputY.Name = "m_ComboBoxIchimokuInputY";
            this.m_ComboBoxIchimokuInputY.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxIchimokuInputY.TabIndex = 7;
            this.m_ComboBoxIchimokuInputY.Visible = false;
            // 
            // m_ComboBoxIchimokuInputX
            // 
            this.m_ComboBoxIchimokuInputX.CausesValidation = false;
            this.m_ComboBoxIchimokuInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxIchimokuInputX.FormattingEnabled = true;
            this.m_ComboBoxIchimokuInputX.Location = new System.Drawing.Point(84, 86);
            this.m_ComboBoxIchimokuInputX.Name = "m_ComboBoxIchimokuInputX";
            this.m_ComboBoxIchimokuInputX.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxIchimokuInputX.TabIndex = 6;
            // 
            // m_LabelIchimokuPeriodY
            // 
            this.m_LabelIchimokuPeriodY.AutoSize = true;
            this.m_LabelIchimokuPeriodY.CausesValidation = false;
            this.m_LabelIchimokuPeriodY.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuPeriodY.Location = new System.Drawing.Point(322, 114);
            this.m_LabelIchimokuPeriodY.Name = "m_LabelIchimokuPeriodY";
            this.m_LabelIchimokuPeriodY.Size = new System.Drawing.Size(60, 13);
            this.m_LabelIchimokuPeriodY.TabIndex = 52;
            this.m_LabelIchimokuPeriodY.Text = "Period KS2";
            // 
            // m_LableIchimokuY
            // 
            this.m_LableIchimokuY.AutoSize = true;
            this.m_LableIchimokuY.CausesValidation = false;
            this.m_LableIchimokuY.ForeColor = System.Drawing.Color.White;
            this.m_LableIchimokuY.Location = new System.Drawing.Point(325, 91);
            this.m_LableIchimokuY.Name = "m_LableIchimokuY";
            this.m_LableIchimokuY.Size = new System.Drawing.Size(41, 13);
            this.m_LableIchimokuY.TabIndex = 51;
            this.m_LableIchimokuY.Text = "Input Y";
            this.m_LableIchimokuY.Visible = false;
            // 
            // m_LabelIchimokuPeriodX
            // 
            this.m_LabelIchimokuPeriodX.AutoSize = true;
            this.m_LabelIchimokuPeriodX.CausesValidation = false;
            this.m_LabelIchimokuPeriodX.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuPeriodX.Location = new System.Drawing.Point(24, 113);
            this.m_LabelIchimokuPeriodX.Name = "m_LabelIchimokuPeriodX";
            this.m_LabelIchimokuPeriodX.Size = new System.Drawing.Size(53, 13);
            this.m_LabelIchimokuPeriodX.TabIndex = 50;
            this.m_LabelIchimokuPeriodX.Text = "Period X1";
            // 
            // m_LabelIchimokuDataFreq
            // 
            this.m_LabelIchimokuDataFreq.AutoSize = true;
            this.m_LabelIchimokuDataFreq.CausesValidation = false;
            this.m_LabelIchimokuDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelIchimokuDataFreq.Name = "m_LabelIchimokuDataFreq";
            this.m_LabelIchimokuDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelIchimokuDataFreq.TabIndex = 48;
            this.m_LabelIchimokuDataFreq.Text = "Data Freq";
            // 
            // m_LabelIchimokuInputX
            // 
            this.m_LabelIchimokuInputX.AutoSize = true;
            this.m_LabelIchimokuInputX.CausesValidation = false;
            this.m_LabelIchimokuInputX.ForeColor = System.Drawing.Color.White;
            this.m_LabelIchimokuInputX.Location = new System.Drawing.Point(24, 90);
            this.m_LabelIchimokuInputX.Name = "m_LabelIchimokuInputX";
            this.m_LabelIchimokuInputX.Size = new System.Drawing.Size(41, 13);
            this.m_LabelIchimokuInputX.TabIndex = 49;
            this.m_LabelIchimokuInputX.Text = "Input X";
            // 
            // m_ComboBoxIchimokuConditions
            // 
            this.m_ComboBoxIchimokuConditions.CausesValidation = false;
            this.m_ComboBoxIchimokuConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuConditions.FormattingEnabled = true;
            this.m_ComboBoxIchimokuConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxIchimokuConditions.Name = "m_ComboBoxIchimokuConditions";
            this.m_ComboBoxIchimokuConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxIchimokuConditions.TabIndex = 1;
            this.m_ComboBoxIchimokuConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxIchimokuConditions_SelectedValueChanged);
            // 
            // m_GBIchimokuQueryIndicator
            // 
            this.m_GBIchimokuQueryIndicator.Controls.Add(this.m_RadioButtonOpenBar);
            this.m_GBIchimokuQueryIndicator.Controls.Add(this.m_RadioButtonRealTime);
            this.m_GBIchimokuQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBIchimokuQueryIndicator.Name = "m_GBIchimokuQueryIndicator";
            this.m_GBIchimokuQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBIchimokuQueryIndicator.TabIndex = 3;
            this.m_GBIchimokuQueryIndicator.TabStop = false;
            // 
            // m_RadioButtonOpenBar
            // 
            this.m_RadioButtonOpenBar.AutoSize = true;
            this.m_RadioButtonOpenBar.Location = new System.Drawing.Point(10, 8);
            this.m_RadioButtonOpenBar.Name = "m_RadioButtonOpenBar";
            this.m_RadioButtonOpenBar.Size = new System.Drawing.Size(82, 17);
            this.m_RadioButtonOpenBar.TabIndex = 3;
            this.m_RadioButtonOpenBar.TabStop = true;
            this.m_RadioButtonOpenBar.Text = "Open In Bar";
            this.m_RadioButtonOpenBar.UseVisualStyleBackColor = true;
            this.m_RadioButtonOpenBar.CheckedChanged += new System.EventHandler(this.m_RadioButtonOpenBar_CheckedChanged);
            // 
            // m_RadioButtonRealTime
            // 
            this.m_RadioButtonRealTime.AutoSize = true;
            this.m_RadioButtonRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RadioButtonRealTime.Name = "m_RadioButtonRealTime";
            this.m_RadioButtonRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RadioButtonRealTime.TabIndex = 3;
            this.m_RadioButtonRealTime.TabStop = true;
            this.m_RadioButtonRealTime.Text = "Real Time";
            this.m_RadioButtonRealTime.UseVisualStyleBackColor = true;
            //
            // m_PanelOPM
            // 
            this.m_PanelOPM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelOPM.Controls.Add(this.m_ComboBoxOPMConditions);
            this.m_PanelOPM.Controls.Add(this.m_GBOPMQueryIndicator);
            this.m_PanelOPM.Controls.Add(this.m_ComboBoxOPMDataFreq);
            this.m_PanelOPM.Controls.Add(this.m_LabelOPMDataFreq);
            this.m_PanelOPM.Location = new System.Drawing.Point(249, 98);
            this.m_PanelOPM.Name = "m_PanelOPM";
            this.m_PanelOPM.Size = new System.Drawing.Size(53, 44);
            this.m_PanelOPM.TabIndex = 1;
            // 
            // m_ComboBoxOPMConditions
            // 
            this.m_ComboBoxOPMConditions.CausesValidation = false;
            this.m_ComboBoxOPMConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxOPMConditions.FormattingEnabled = true;
            this.m_ComboBoxOPMConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxOPMConditions.Name = "m_ComboBoxOPMConditions";
            this.m_ComboBoxOPMConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxOPMConditions.TabIndex = 1;
            // 
            // m_GBOPMQueryIndicator
            // 
            this.m_GBOPMQueryIndicator.Controls.Add(this.m_RBOPMOpenInBar);
            this.m_GBOPMQueryIndicator.Controls.Add(this.m_RBOPMRealTime);
            this.m_GBOPMQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBOPMQueryIndicator.Name = "m_GBOPMQueryIndicator";
            this.m_GBOPMQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBOPMQueryIndicator.TabIndex = 49;
            this.m_GBOPMQueryIndicator.TabStop = false;
            // 
            // m_RBOPMOpenInBar
            // 
            this.m_RBOPMOpenInBar.AutoSize = true;
            this.m_RBOPMOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBOPMOpenInBar.Name = "m_RBOPMOpenInBar";
            this.m_RBOPMOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBOPMOpenInBar.TabIndex = 3;
            this.m_RBOPMOpenInBar.TabStop = true;
            this.m_RBOPMOpenInBar.Text = "Open In Bar";
            this.m_RBOPMOpenInBar.UseVisualStyleBackColor = true;
            // 
            // m_RBOPMRealTime
            // 
            this.m_RBOPMRealTime.AutoSize = true;
            this.m_RBOPMRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBOPMRealTime.Name = "m_RBOPMRealTime";
            this.m_RBOPMRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBOPMRealTime.TabIndex = 3;
            this.m_RBOPMRealTime.TabStop = true;
            this.m_RBOPMRealTime.Text = "Real Time";
            this.m_RBOPMRealTime.UseVisualStyleBackColor = true;
            this.m_RBOPMRealTime.Visible = false;
            // 
            // m_ComboBoxOPMDataFreq
            // 
            this.m_ComboBoxOPMDataFreq.CausesValidation = false;
            this.m_ComboBoxOPMDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxOPMDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxOPMDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxOPMDataFreq.FormattingEnabled = true;
            this.m_ComboBoxOPMDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxOPMDataFreq.Name = "m_ComboBoxOPMDataFreq";
            this.m_ComboBoxOPMDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxOPMDataFreq.TabIndex = 2;
            // 
            // m_LabelOPMDataFreq
            // 
            this.m_LabelOPMDataFreq.AutoSize = true;
            this.m_LabelOPMDataFreq.CausesValidation = false;
            this.m_LabelOPMDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelOPMDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelOPMDataFreq.Name = "m_LabelOPMDataFreq";
            this.m_LabelOPMDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelOPMDataFreq.TabIndex = 48;
            this.m_LabelOPMDataFreq.Text = "Data Freq";
            // 
            // m_PanelPowerBlaster
            //
            this.m_PanelPowerBlaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelPowerBlaster.Controls.Add(this.m_ComboBoxPowerBlasterConditions);
            this.m_PanelPowerBlaster.Controls.Add(this.m_GBPowerBlasterQueryIndicator);
            this.m_PanelPowerBlaster.Controls.Add(this.m_ComboBoxPowerBlasterDataFreq);
            this.m_PanelPowerBlaster.Controls.Add(this.m_LabelPowerBlasterDataFreq);
            this.m_PanelPowerBlaster.Location = new System.Drawing.Point(244, 27);
            this.m_PanelPowerBlaster.Name = "m_PanelPowerBlaster";
            this.m_PanelPowerBlaster.Size = new System.Drawing.Size(50, 31);
            this.m_PanelPowerBlaster.TabIndex = 1;
            // 
            // m_ComboBoxPowerBlasterConditions
            // 
            this.m_ComboBoxPowerBlasterConditions.CausesValidation = false;
            this.m_ComboBoxPowerBlasterConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPowerBlasterConditions.FormattingEnabled = true;
            this.m_ComboBoxPowerBlasterConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxPowerBlasterConditions.Name = "m_ComboBoxPowerBlasterConditions";
            this.m_ComboBoxPowerBlasterConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxPowerBlasterConditions.TabIndex = 1;
            // 
            // m_GBPowerBlasterQueryIndicator
            // 
            this.m_GBPowerBlasterQueryIndicator.Controls.Add(this.m_RBPowerBlasterOpenInBar);
            this.m_GBPowerBlasterQueryIndicator.Controls.Add(this.m_RBPowerBlasterRealTime);
            this.m_GBPowerBlasterQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBPowerBlasterQueryIndicator.Name = "m_GBPowerBlasterQueryIndicator";
            this.m_GBPowerBlasterQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBPowerBlasterQueryIndicator.TabIndex = 49;
            this.m_GBPowerBlasterQueryIndicator.TabStop = false;
            // 
            // m_RBPowerBlasterOpenInBar
            // 
            this.m_RBPowerBlasterOpenInBar.AutoSize = true;
            this.m_RBPowerBlasterOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBPowerBlasterOpenInBar.Name = "m_RBPowerBlasterOpenInBar";
            this.m_RBPowerBlasterOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBPowerBlasterOpenInBar.TabIndex = 3;
            this.m_RBPowerBlasterOpenInBar.TabStop = true;
            this.m_RBPowerBlasterOpenInBar.Text = "Open In Bar";
            this.m_RBPowerBlasterOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBPowerBlasterOpenInBar.Visible = false;
            // 
            // m_RBPowerBlasterRealTime
            // 
            this.m_RBPowerBlasterRealTime.AutoSize = true;
            this.m_RBPowerBlasterRealTime.Location = new System.Drawing.Point(10, 8);
            this.m_RBPowerBlasterRealTime.Name = "m_RBPowerBlasterRealTime";
            this.m_RBPowerBlasterRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBPowerBlasterRealTime.TabIndex = 3;
            this.m_RBPowerBlasterRealTime.TabStop = true;
            this.m_RBPowerBlasterRealTime.Text = "Real Time";
            this.m_RBPowerBlasterRealTime.UseVisualStyleBackColor = true;
            // 
            // m_ComboBoxPowerBlasterDataFreq
            // 
            this.m_ComboBoxPowerBlasterDataFreq.CausesValidation = false;
            this.m_ComboBoxPowerBlasterDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPowerBlasterDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxPowerBlasterDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxPowerBlasterDataFreq.FormattingEnabled = true;
            this.m_ComboBoxPowerBlasterDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxPowerBlasterDataFreq.Name = "m_ComboBoxPowerBlasterDataFreq";
            this.m_ComboBoxPowerBlasterDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxPowerBlasterDataFreq.TabIndex = 2;
            // 
            // m_LabelPowerBlasterDataFreq
            // 
            this.m_LabelPowerBlasterDataFreq.AutoSize = true;
            this.m_LabelPowerBlasterDataFreq.CausesValidation = false;
            this.m_LabelPowerBlasterDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelPowerBlasterDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelPowerBlasterDataFreq.Name = "m_LabelPowerBlasterDataFreq";
            this.m_LabelPowerBlasterDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelPowerBlasterDataFreq.TabIndex = 48;
            this.m_LabelPowerBlasterDataFreq.Text = "Data Freq";
            // 
            // m_PanelPVT
            //
            this.m_PanelPVT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelPVT.Controls.Add(this.m_TextBoxPVTNoOfBars);
            this.m_PanelPVT.Controls.Add(this.m_LabelPVTNoOfBars);
            this.m_PanelPVT.Controls.Add(this.m_TextBoxPVTPercentageZ);
            this.m_PanelPVT.Controls.Add(this.m_LabelPVTPercentage);
            this.m_PanelPVT.Controls.Add(this.m_ComboBoxPVTDataFreq);
            this.m_PanelPVT.Controls.Add(this.m_LabelPVTDataFreq);
            this.m_PanelPVT.Controls.Add(this.m_ComboBoxPVTConditions);
            this.m_PanelPVT.Controls.Add(this.m_GBPVTQueryIndicator);
            this.m_PanelPVT.Location = new System.Drawing.Point(177, 1);
            this.m_PanelPVT.Name = "m_PanelPVT";
            this.m_PanelPVT.Size = new System.Drawing.Size(50, 27);
            this.m_PanelPVT.TabIndex = 1;
            // 
            // m_TextBoxPVTNoOfBars
            // 
            this.m_TextBoxPVTNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPVTNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPVTNoOfBars.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxPVTNoOfBars.MaxLength = 4;
            this.m_TextBoxPVTNoOfBars.Name = "m_TextBoxPVTNoOfBars";
            this.m_TextBoxPVTNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxPVTNoOfBars.TabIndex = 4;
            // 
            // m_LabelPVTNoOfBars
            // 
            this.m_LabelPVTNoOfBars.AutoSize = true;
            this.m_LabelPVTNoOfBars.CausesValidation = false;
            this.m_LabelPVTNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelPVTNoOfBars.Location = new System.Drawing.Point(24, 90);
            this.m_LabelPVTNoOfBars.Name = "m_LabelPVTNoOfBars";
            this.m_LabelPVTNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelPVTNoOfBars.TabIndex = 70;
            this.m_LabelPVTNoOfBars.Text = "N Bars";
            // 
            // m_TextBoxPVTPercentageZ
            // 
            this.m_TextBoxPVTPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPVTPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPVTPercentageZ.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxPVTPercentageZ.MaxLength = 4;
            this.m_TextBoxPVTPercentageZ.Name = "m_TextBoxPVTPercentageZ";
            this.m_TextBoxPVTPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxPVTPercentageZ.TabIndex = 3;
            // 
            // m_LabelPVTPercentage
            // 
            this.m_LabelPVTPercentage.AutoSize = true;
            this.m_LabelPVTPercentage.CausesValidation = false;
            this.m_LabelPVTPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelPVTPercentage.Location = new System.Drawing.Point(24, 67);
            this.m_LabelPVTPercentage.Name = "m_LabelPVTPercentage";
            this.m_LabelPVTPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelPVTPercentage.TabIndex = 54;
            this.m_LabelPVTPercentage.Text = "Z %";
            // 
            // m_ComboBoxPVTDataFreq
            // 
            this.m_ComboBoxPVTDataFreq.CausesValidation = false;
            this.m_ComboBoxPVTDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPVTDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxPVTDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxPVTDataFreq.FormattingEnabled = true;
            this.m_ComboBoxPVTDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxPVTDataFreq.Name = "m_ComboBoxPVTDataFreq";
            this.m_ComboBoxPVTDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxPVTDataFreq.TabIndex = 2;
            // 
            // m_LabelPVTDataFreq
            // 
            this.m_LabelPVTDataFreq.AutoSize = true;
            this.m_LabelPVTDataFreq.CausesValidation = false;
            this.m_LabelPVTDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelPVTDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelPVTDataFreq.Name = "m_LabelPVTDataFreq";
            this.m_LabelPVTDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelPVTDataFreq.TabIndex = 48;
            this.m_LabelPVTDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxPVTConditions
            // 
            this.m_ComboBoxPVTConditions.CausesValidation = false;
            this.m_ComboBoxPVTConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPVTConditions.FormattingEnabled = true;
            this.m_ComboBoxPVTConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxPVTConditions.Name = "m_ComboBoxPVTConditions";
            this.m_ComboBoxPVTConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxPVTConditions.TabIndex = 1;
            this.m_ComboBoxPVTConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxPVTConditions_SelectedValueChanged);
            // 
            // m_GBPVTQueryIndicator
            // 
            this.m_GBPVTQueryIndicator.Controls.Add(this.m_RBPVTOpenInBar);
            this.m_GBPVTQueryIndicator.Controls.Add(this.m_RBPVTRealTime);
            this.m_GBPVTQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBPVTQueryIndicator.Name = "m_GBPVTQueryIndicator";
            this.m_GBPVTQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBPVTQueryIndicator.TabIndex = 4;
            this.m_GBPVTQueryIndicator.TabStop = false;
            // 
            // m_RBPVTOpenInBar
            // 
            this.m_RBPVTOpenInBar.AutoSize = true;
            this.m_RBPVTOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBPVTOpenInBar.Name = "m_RBPVTOpenInBar";
            this.m_RBPVTOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBPVTOpenInBar.TabIndex = 3;
            this.m_RBPVTOpenInBar.TabStop = true;
            this.m_RBPVTOpenInBar.Text = "Open In Bar";
            this.m_RBPVTOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBPVTOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBPVTOpenInBar_CheckedChanged);
            // 
            // m_RBPVTRealTime
            // 
            this.m_RBPVTRealTime.AutoSize = true;
            this.m_RBPVTRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBPVTRealTime.Name = "m_RBPVTRealTime";
            this.m_RBPVTRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBPVTRealTime.TabIndex = 3;
            this.m_RBPVTRealTime.TabStop = true;
            this.m_RBPVTRealTime.Text = "Real Time";
            this.m_RBPVTRealTime.UseVisualStyleBackColor = true;
            this.m_RBPVTRealTime.Visible = false;
            // 
            // m_PanelStochastic
            // 
            this.m_PanelStochastic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelStochastic.Controls.Add(this.m_TextBoxStochasticMovAvgPeriod);
            this.m_PanelStochastic.Controls.Add(this.m_ComboBoxStochasticConditions);
            this.m_PanelStochastic.Controls.Add(this.m_GBStochasticQueryIndicator);
            this.m_PanelStochastic.Controls.Add(this.m_TextBoxStochasticSmoothPeriod);
            this.m_PanelStochastic.Controls.Add(this.m_LabelStochasticSmoothPeriod);
            this.m_PanelStochastic.Controls.Add(this.m_TextBoxStochasticOverSoldZone);
            this.m_PanelStochastic.Controls.Add(this.m_TextBoxStochasticOverBoughtZone);
            this.m_PanelStochastic.Controls.Add(this.m_LabelStochasticOBOSZone);
            this.m_PanelStochastic.Controls.Add(this.m_ComboBoxStochasticMovAvg);
            this.m_PanelStochastic.Controls.Add(this.m_LabelStochasticMovAvg);
            this.m_PanelStochastic.Controls.Add(this.m_TextBoxStochasticPercentageZ);
            this.m_PanelStochastic.Controls.Add(this.m_TextBoxStochasticPeriod);
            this.m_PanelStochastic.Controls.Add(this.m_LabelStochasticPercentage);
            this.m_PanelStochastic.Controls.Add(this.m_ComboBoxStochasticDataFreq);
            this.m_PanelStochastic.Controls.Add(this.m_LabelStochasticMovAvgPeriod);
            this.m_PanelStochastic.Controls.Add(this.m_LabelStochasticPeriod);
            this.m_PanelStochastic.Controls.Add(this.m_LabelStochasticDataFreq);
            this.m_PanelStochastic.Location = new System.Drawing.Point(433, 28);
            this.m_PanelStochastic.Name = "m_PanelStochastic";
            this.m_PanelStochastic.Size = new System.Drawing.Size(50, 63);
            this.m_PanelStochastic.TabIndex = 1;
            // 
            // m_TextBoxStochasticMovAvgPeriod
            // 
            this.m_TextBoxStochasticMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStochasticMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStochasticMovAvgPeriod.Location = new System.Drawing.Point(384, 65);
            this.m_TextBoxStochasticMovAvgPeriod.MaxLength = 2;
            this.m_TextBoxStochasticMovAvgPeriod.Name = "m_TextBoxStochasticMovAvgPeriod";
            this.m_TextBoxStochasticMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxStochasticMovAvgPeriod.TabIndex = 9;
            // 
            // m_ComboBoxStochasticConditions
            // 
            this.m_ComboBoxStochasticConditions.CausesValidation = false;
            this.m_ComboBoxStochasticConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxStochasticConditions.FormattingEnabled = true;
            this.m_ComboBoxStochasticConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxStochasticConditions.Name = "m_ComboBoxStochasticConditions";
            this.m_ComboBoxStochasticConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxStochasticConditions.TabIndex = 1;
            this.m_ComboBoxStochasticConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxStochasticConditions_SelectedValueChanged);
            // 
            // m_GBStochasticQueryIndicator
            // 
            this.m_GBStochasticQueryIndicator.Controls.Add(this.m_RBStochasticOpenInBar);
            this.m_GBStochasticQueryIndicator.Controls.Add(this.m_RBStochasticRealTime);
            this.m_GBStochasticQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBStochasticQueryIndicator.Name = "m_GBStochasticQueryIndicator";
            this.m_GBStochasticQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBStochasticQueryIndicator.TabIndex = 3;
            this.m_GBStochasticQueryIndicator.TabStop = false;
            // 
            // m_RBStochasticOpenInBar
            // 
            this.m_RBStochasticOpenInBar.AutoSize = true;
            this.m_RBStochasticOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBStochasticOpenInBar.Name = "m_RBStochasticOpenInBar";
            this.m_RBStochasticOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBStochasticOpenInBar.TabIndex = 3;
            this.m_RBStochasticOpenInBar.TabStop = true;
            this.m_RBStochasticOpenInBar.Text = "Open In Bar";
            this.m_RBStochasticOpenInBar.UseVisualStyleBackColor = true;
            // 
            // m_RBStochasticRealTime
            // 
            this.m_RBStochasticRealTime.AutoSize = true;
            this.m_RBStochasticRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBStochasticRealTime.Name = "m_RBStochasticRealTime";
            this.m_RBStochasticRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBStochasticRealTime.TabIndex = 3;
            this.m_RBStochasticRealTime.TabStop = true;
            this.m_RBStochasticRealTime.Text = "Real Time";
            this.m_RBStochasticRealTime.UseVisualStyleBackColor = true;
            this.m_RBStochasticRealTime.Visible = false;
            // 
            // m_TextBoxStochasticSmoothPeriod
            // 
            this.m_TextBoxStochasticSmoothPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStochasticSmoothPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStochasticSmoothPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxStochasticSmoothPeriod.MaxLength = 1;
            this.m_TextBoxStochasticSmoothPeriod.Name = "m_TextBoxStochasticSmoothPeriod";
            this.m_TextBoxStochasticSmoothPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxStochasticSmoothPeriod.TabIndex = 5;
            // 
            // m_LabelStochasticSmoothPeriod
            // 
            this.m_LabelStochasticSmoothPeriod.AutoSize = true;
            this.m_LabelStochasticSmoothPeriod.CausesValidation = false;
            this.m_LabelStochasticSmoothPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelStochasticSmoothPeriod.Location = new System.Drawing.Point(24, 90);
            this.m_LabelStochasticSmoothPeriod.Name = "m_LabelStochasticSmoothPeriod";
            this.m_LabelStochasticSmoothPeriod.Size = new System.Drawing.Size(53, 13);
            this.m_LabelStochasticSmoothPeriod.TabIndex = 60;
            this.m_LabelStochasticSmoothPeriod.Text = "K Smooth";
            // 
            // m_TextBoxStochasticOverSoldZone
            // 
            this.m_TextBoxStochasticOverSoldZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStochasticOverSoldZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStochasticOverSoldZone.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxStochasticOverSoldZone.MaxLength = 4;
            this.m_TextBoxStochasticOverSoldZone.Name = "m_TextBoxStochasticOverSoldZone";
            this.m_TextBoxStochasticOverSoldZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxStochasticOverSoldZone.TabIndex = 6;
            // 
            // m_TextBoxStochasticOverBoughtZone
            // 
            this.m_TextBoxStochasticOverBoughtZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStochasticOverBoughtZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStochasticOverBoughtZone.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxStochasticOverBoughtZone.MaxLength = 4;
            this.m_TextBoxStochasticOverBoughtZone.Name = "m_TextBoxStochasticOverBoughtZone";
            this.m_TextBoxStochasticOverBoughtZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxStochasticOverBoughtZone.TabIndex = 6;
            // 
            // m_LabelStochasticOBOSZone
            // 
            this.m_LabelStochasticOBOSZone.AutoSize = true;
            this.m_LabelStochasticOBOSZone.CausesValidation = false;
            this.m_LabelStochasticOBOSZone.ForeColor = System.Drawing.Color.White;
            this.m_LabelStochasticOBOSZone.Location = new System.Drawing.Point(24, 113);
            this.m_LabelStochasticOBOSZone.Name = "m_LabelStochasticOBOSZone";
            this.m_LabelStochasticOBOSZone.Size = new System.Drawing.Size(50, 13);
            this.m_LabelStochasticOBOSZone.TabIndex = 58;
            this.m_LabelStochasticOBOSZone.Text = "OB Zone";
            // 
            // m_ComboBoxStochasticMovAvg
            // 
            this.m_ComboBoxStochasticMovAvg.CausesValidation = false;
            this.m_ComboBoxStochasticMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxStochasticMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxStochasticMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxStochasticMovAvg.FormattingEnabled = true;
            this.m_ComboBoxStochasticMovAvg.Location = new System.Drawing.Point(300, 114);
            this.m_ComboBoxStochasticMovAvg.Name = "m_ComboBoxStochasticMovAvg";
            this.m_ComboBoxStochasticMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxStochasticMovAvg.TabIndex = 7;
            this.m_ComboBoxStochasticMovAvg.Visible = false;
            // 
            // m_LabelStochasticMovAvg
            // 
            this.m_LabelStochasticMovAvg.AutoSize = true;
            this.m_LabelStochasticMovAvg.CausesValidation = false;
            this.m_LabelStochasticMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelStochasticMovAvg.Location = new System.Drawing.Point(241, 119);
            this.m_LabelStochasticMovAvg.Name = "m_LabelStochasticMovAvg";
            this.m_LabelStochasticMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelStochasticMovAvg.TabIndex = 56;
            this.m_LabelStochasticMovAvg.Text = "Mov.Avg";
            this.m_LabelStochasticMovAvg.Visible = false;
            // 
            // m_TextBoxStochasticPercentageZ
            // 
            this.m_TextBoxStochasticPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStochasticPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStochasticPercentageZ.Location = new System.Drawing.Point(84, 131);
            this.m_TextBoxStochasticPercentageZ.MaxLength = 4;
            this.m_TextBoxStochasticPercentageZ.Name = "m_TextBoxStochasticPercentageZ";
            this.m_TextBoxStochasticPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxStochasticPercentageZ.TabIndex = 10;
            // 
            // m_TextBoxStochasticPeriod
            // 
            this.m_TextBoxStochasticPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStochasticPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStochasticPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxStochasticPeriod.MaxLength = 2;
            this.m_TextBoxStochasticPeriod.Name = "m_TextBoxStochasticPeriod";
            this.m_TextBoxStochasticPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxStochasticPeriod.TabIndex = 4;
            // 
            // m_LabelStochasticPercentage
            // 
            this.m_LabelStochasticPercentage.AutoSize = true;
            this.m_LabelStochasticPercentage.CausesValidation = false;
            this.m_LabelStochasticPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelStochasticPercentage.Location = new System.Drawing.Point(24, 135);
            this.m_LabelStochasticPercentage.Name = "m_LabelStochasticPercentage";
            this.m_LabelStochasticPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelStochasticPercentage.TabIndex = 54;
            this.m_LabelStochasticPercentage.Text = "Z %";
            // 
            // m_ComboBoxStochasticDataFreq
            // 
            this.m_ComboBoxStochasticDataFreq.CausesValidation = false;
            this.m_ComboBoxStochasticDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxStochasticDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxStochasticDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxStochasticDataFreq.FormattingEnabled = true;
            this.m_ComboBoxStochasticDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxStochasticDataFreq.Name = "m_ComboBoxStochasticDataFreq";
            this.m_ComboBoxStochasticDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxStochasticDataFreq.TabIndex = 2;
            // 
            // m_LabelStochasticMovAvgPeriod
            // 
            this.m_LabelStochasticMovAvgPeriod.AutoSize = true;
            this.m_LabelStochasticMovAvgPeriod.CausesValidation = false;
            this.m_LabelStochasticMovAvgPeriod.ForeColor = System.Drawing.Color.White;
        }
        #endregion
    }
}
