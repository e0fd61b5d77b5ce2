/*
 * Lays out the parameter panels for the ROC, pivot point, swing, SuperTrend and volume indicators,
 * and wires each panel's condition dropdown to its change handler.
 */
using System;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_NSE;
using TickerPlant_TPContributors;
using TickerPlant_UI;
using FennoRel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        /// <summary>
        /// Child locations are relative to their containing panel or group box, so several panels
        /// reuse the same coordinates.
        /// </summary>
        private void InitializeComponentPart7()
        {
            // 
            // m_LabelStochasticMovAvgPeriod
            // 
            this.m_LabelStochasticMovAvgPeriod.Location = new System.Drawing.Point(330, 69);
            this.m_LabelStochasticMovAvgPeriod.Name = "m_LabelStochasticMovAvgPeriod";
            this.m_LabelStochasticMovAvgPeriod.Size = new System.Drawing.Size(48, 13);
            this.m_LabelStochasticMovAvgPeriod.TabIndex = 52;
            this.m_LabelStochasticMovAvgPeriod.Text = "D Period";
            // 
            // m_LabelStochasticPeriod
            // 
            this.m_LabelStochasticPeriod.AutoSize = true;
            this.m_LabelStochasticPeriod.CausesValidation = false;
            this.m_LabelStochasticPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelStochasticPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelStochasticPeriod.Name = "m_LabelStochasticPeriod";
            this.m_LabelStochasticPeriod.Size = new System.Drawing.Size(47, 13);
            this.m_LabelStochasticPeriod.TabIndex = 50;
            this.m_LabelStochasticPeriod.Text = "K Period";
            // 
            // m_LabelStochasticDataFreq
            // 
            this.m_LabelStochasticDataFreq.AutoSize = true;
            this.m_LabelStochasticDataFreq.CausesValidation = false;
            this.m_LabelStochasticDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelStochasticDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelStochasticDataFreq.Name = "m_LabelStochasticDataFreq";
            this.m_LabelStochasticDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelStochasticDataFreq.TabIndex = 48;
            this.m_LabelStochasticDataFreq.Text = "Data Freq";
            // 
            // m_PanelROC
            // 
            this.m_PanelROC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelROC.Controls.Add(this.m_TextBoxROCNoOfBars);
            this.m_PanelROC.Controls.Add(this.m_LabelROCNoOfBars);
            this.m_PanelROC.Controls.Add(this.m_TextBoxROCValue);
            this.m_PanelROC.Controls.Add(this.m_LabelROCValue);
            this.m_PanelROC.Controls.Add(this.m_ComboBoxROCFieldType);
            this.m_PanelROC.Controls.Add(this.m_LabelROCFieldType);
            this.m_PanelROC.Controls.Add(this.m_ComboBoxROCMovAvg);
            this.m_PanelROC.Controls.Add(this.m_LabelROCMovAvg);
            this.m_PanelROC.Controls.Add(this.m_TextBoxROCPercentageZ);
            this.m_PanelROC.Controls.Add(this.m_TextBoxROCMovAvgPeriod);
            this.m_PanelROC.Controls.Add(this.m_TextBoxROCPeriod);
            this.m_PanelROC.Controls.Add(this.m_LabelROCPercentage);
            this.m_PanelROC.Controls.Add(this.m_ComboBoxROCDataFreq);
            this.m_PanelROC.Controls.Add(this.m_LabelROCMovAvgPeriod);
            this.m_PanelROC.Controls.Add(this.m_LabelROCPeriod);
            this.m_PanelROC.Controls.Add(this.m_LabelROCDataFreq);
            this.m_PanelROC.Controls.Add(this.m_ComboBoxROCConditions);
            this.m_PanelROC.Controls.Add(this.m_GBROCQueryIndicator);
            this.m_PanelROC.Location = new System.Drawing.Point(373, 28);
            this.m_PanelROC.Name = "m_PanelROC";
            this.m_PanelROC.Size = new System.Drawing.Size(50, 29);
            this.m_PanelROC.TabIndex = 1;
            // 
            // m_TextBoxROCNoOfBars
            // 
            this.m_TextBoxROCNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxROCNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxROCNoOfBars.Location = new System.Drawing.Point(84, 131);
            this.m_TextBoxROCNoOfBars.MaxLength = 4;
            this.m_TextBoxROCNoOfBars.Name = "m_TextBoxROCNoOfBars";
            this.m_TextBoxROCNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxROCNoOfBars.TabIndex = 9;
            // 
            // m_LabelROCNoOfBars
            // 
            this.m_LabelROCNoOfBars.AutoSize = true;
            this.m_LabelROCNoOfBars.CausesValidation = false;
            this.m_LabelROCNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCNoOfBars.Location = new System.Drawing.Point(24, 135);
            this.m_LabelROCNoOfBars.Name = "m_LabelROCNoOfBars";
            this.m_LabelROCNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelROCNoOfBars.TabIndex = 66;
            this.m_LabelROCNoOfBars.Text = "N Bars";
            // 
            // m_TextBoxROCValue
            // 
            this.m_TextBoxROCValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxROCValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxROCValue.Location = new System.Drawing.Point(384, 65);
            this.m_TextBoxROCValue.MaxLength = 6;
            this.m_TextBoxROCValue.Name = "m_TextBoxROCValue";
            this.m_TextBoxROCValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxROCValue.TabIndex = 6;
            // 
            // m_LabelROCValue
            // 
            this.m_LabelROCValue.AutoSize = true;
            this.m_LabelROCValue.CausesValidation = false;
            this.m_LabelROCValue.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCValue.Location = new System.Drawing.Point(325, 69);
            this.m_LabelROCValue.Name = "m_LabelROCValue";
            this.m_LabelROCValue.Size = new System.Drawing.Size(60, 13);
            this.m_LabelROCValue.TabIndex = 63;
            this.m_LabelROCValue.Text = "ROC Value";
            // 
            // m_ComboBoxROCFieldType
            // 
            this.m_ComboBoxROCFieldType.CausesValidation = false;
            this.m_ComboBoxROCFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxROCFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxROCFieldType.FormattingEnabled = true;
            this.m_ComboBoxROCFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxROCFieldType.Name = "m_ComboBoxROCFieldType";
            this.m_ComboBoxROCFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxROCFieldType.TabIndex = 4;
            // 
            // m_LabelROCFieldType
            // 
            this.m_LabelROCFieldType.AutoSize = true;
            this.m_LabelROCFieldType.CausesValidation = false;
            this.m_LabelROCFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelROCFieldType.Name = "m_LabelROCFieldType";
            this.m_LabelROCFieldType.Size = new System.Drawing.Size(57, 13);
            this.m_LabelROCFieldType.TabIndex = 61;
            this.m_LabelROCFieldType.Text = "ROC Input";
            // 
            // m_ComboBoxROCMovAvg
            // 
            this.m_ComboBoxROCMovAvg.CausesValidation = false;
            this.m_ComboBoxROCMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxROCMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxROCMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxROCMovAvg.FormattingEnabled = true;
            this.m_ComboBoxROCMovAvg.Location = new System.Drawing.Point(300, 65);
            this.m_ComboBoxROCMovAvg.Name = "m_ComboBoxROCMovAvg";
            this.m_ComboBoxROCMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxROCMovAvg.TabIndex = 6;
            // 
            // m_LabelROCMovAvg
            // 
            this.m_LabelROCMovAvg.AutoSize = true;
            this.m_LabelROCMovAvg.CausesValidation = false;
            this.m_LabelROCMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCMovAvg.Location = new System.Drawing.Point(241, 67);
            this.m_LabelROCMovAvg.Name = "m_LabelROCMovAvg";
            this.m_LabelROCMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelROCMovAvg.TabIndex = 56;
            this.m_LabelROCMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxROCPercentageZ
            // 
            this.m_TextBoxROCPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxROCPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxROCPercentageZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxROCPercentageZ.MaxLength = 4;
            this.m_TextBoxROCPercentageZ.Name = "m_TextBoxROCPercentageZ";
            this.m_TextBoxROCPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxROCPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxROCMovAvgPeriod
            // 
            this.m_TextBoxROCMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxROCMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxROCMovAvgPeriod.Location = new System.Drawing.Point(384, 88);
            this.m_TextBoxROCMovAvgPeriod.MaxLength = 2;
            this.m_TextBoxROCMovAvgPeriod.Name = "m_TextBoxROCMovAvgPeriod";
            this.m_TextBoxROCMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxROCMovAvgPeriod.TabIndex = 7;
            // 
            // m_TextBoxROCPeriod
            // 
            this.m_TextBoxROCPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxROCPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxROCPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxROCPeriod.MaxLength = 4;
            this.m_TextBoxROCPeriod.Name = "m_TextBoxROCPeriod";
            this.m_TextBoxROCPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxROCPeriod.TabIndex = 5;
            // 
            // m_LabelROCPercentage
            // 
            this.m_LabelROCPercentage.AutoSize = true;
            this.m_LabelROCPercentage.CausesValidation = false;
            this.m_LabelROCPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelROCPercentage.Name = "m_LabelROCPercentage";
            this.m_LabelROCPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelROCPercentage.TabIndex = 54;
            this.m_LabelROCPercentage.Text = "Z %";
            // 
            // m_ComboBoxROCDataFreq
            // 
            this.m_ComboBoxROCDataFreq.CausesValidation = false;
            this.m_ComboBoxROCDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxROCDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxROCDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxROCDataFreq.FormattingEnabled = true;
            this.m_ComboBoxROCDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxROCDataFreq.Name = "m_ComboBoxROCDataFreq";
            this.m_ComboBoxROCDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxROCDataFreq.TabIndex = 2;
            // 
            // m_LabelROCMovAvgPeriod
            // 
            this.m_LabelROCMovAvgPeriod.AutoSize = true;
            this.m_LabelROCMovAvgPeriod.CausesValidation = false;
            this.m_LabelROCMovAvgPeriod.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_LabelROCMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCMovAvgPeriod.Location = new System.Drawing.Point(300, 92);
            this.m_LabelROCMovAvgPeriod.Name = "m_LabelROCMovAvgPeriod";
            this.m_LabelROCMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelROCMovAvgPeriod.TabIndex = 52;
            this.m_LabelROCMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // m_LabelROCPeriod
            // 
            this.m_LabelROCPeriod.AutoSize = true;
            this.m_LabelROCPeriod.CausesValidation = false;
            this.m_LabelROCPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCPeriod.Location = new System.Drawing.Point(24, 90);
            this.m_LabelROCPeriod.Name = "m_LabelROCPeriod";
            this.m_LabelROCPeriod.Size = new System.Drawing.Size(63, 13);
            this.m_LabelROCPeriod.TabIndex = 50;
            this.m_LabelROCPeriod.Text = "ROC Period";
            // 
            // m_LabelROCDataFreq
            // 
            this.m_LabelROCDataFreq.AutoSize = true;
            this.m_LabelROCDataFreq.CausesValidation = false;
            this.m_LabelROCDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelROCDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelROCDataFreq.Name = "m_LabelROCDataFreq";
            this.m_LabelROCDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelROCDataFreq.TabIndex = 48;
            this.m_LabelROCDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxROCConditions
            // 
            this.m_ComboBoxROCConditions.CausesValidation = false;
            this.m_ComboBoxROCConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxROCConditions.FormattingEnabled = true;
            this.m_ComboBoxROCConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxROCConditions.Name = "m_ComboBoxROCConditions";
            this.m_ComboBoxROCConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxROCConditions.TabIndex = 1;
            this.m_ComboBoxROCConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxROCConditions_SelectedValueChanged);
            // 
            // m_GBROCQueryIndicator
            // 
            this.m_GBROCQueryIndicator.Controls.Add(this.m_RBROCOpenInBar);
            this.m_GBROCQueryIndicator.Controls.Add(this.m_RBROCRealTime);
            this.m_GBROCQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBROCQueryIndicator.Name = "m_GBROCQueryIndicator";
            this.m_GBROCQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBROCQueryIndicator.TabIndex = 3;
            this.m_GBROCQueryIndicator.TabStop = false;
            // 
            // m_RBROCOpenInBar
            // 
            this.m_RBROCOpenInBar.AutoSize = true;
            this.m_RBROCOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBROCOpenInBar.Name = "m_RBROCOpenInBar";
            this.m_RBROCOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBROCOpenInBar.TabIndex = 59;
            this.m_RBROCOpenInBar.TabStop = true;
            this.m_RBROCOpenInBar.Text = "Open In Bar";
            this.m_RBROCOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBROCOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBROCOpenInBar_CheckedChanged);
            // 
            // m_RBROCRealTime
            // 
            this.m_RBROCRealTime.AutoSize = true;
            this.m_RBROCRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBROCRealTime.Name = "m_RBROCRealTime";
            this.m_RBROCRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBROCRealTime.TabIndex = 58;
            this.m_RBROCRealTime.TabStop = true;
            this.m_RBROCRealTime.Text = "Real Time";
            this.m_RBROCRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelPivotPoint
            // 
            this.m_PanelPivotPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelPivotPoint.Controls.Add(this.m_ComboBoxPivotPointFieldType);
            this.m_PanelPivotPoint.Controls.Add(this.m_LabelPivotPointFieldType);
            this.m_PanelPivotPoint.Controls.Add(this.m_ComboBoxPivotPointFormulaType);
            this.m_PanelPivotPoint.Controls.Add(this.m_LabelPivotPointFormulaType);
            this.m_PanelPivotPoint.Controls.Add(this.m_TextBoxPivotPointPercentageZ);
            this.m_PanelPivotPoint.Controls.Add(this.m_LabelPivotPointPercentage);
            this.m_PanelPivotPoint.Controls.Add(this.m_ComboBoxPivotPointDataFreq);
            this.m_PanelPivotPoint.Controls.Add(this.m_LabelPivotPointDataFreq);
            this.m_PanelPivotPoint.Controls.Add(this.m_ComboBoxPivotPointConditions);
            this.m_PanelPivotPoint.Controls.Add(this.m_GBPivotPointQueryIndicator);
            this.m_PanelPivotPoint.Location = new System.Drawing.Point(313, 129);
            this.m_PanelPivotPoint.Name = "m_PanelPivotPoint";
            this.m_PanelPivotPoint.Size = new System.Drawing.Size(50, 36);
            this.m_PanelPivotPoint.TabIndex = 1;
            // 
            // m_ComboBoxPivotPointFieldType
            // 
            this.m_ComboBoxPivotPointFieldType.CausesValidation = false;
            this.m_ComboBoxPivotPointFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPivotPointFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxPivotPointFieldType.FormattingEnabled = true;
            this.m_ComboBoxPivotPointFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxPivotPointFieldType.Name = "m_ComboBoxPivotPointFieldType";
            this.m_ComboBoxPivotPointFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxPivotPointFieldType.TabIndex = 4;
            // 
            // m_LabelPivotPointFieldType
            // 
            this.m_LabelPivotPointFieldType.AutoSize = true;
            this.m_LabelPivotPointFieldType.CausesValidation = false;
            this.m_LabelPivotPointFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelPivotPointFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelPivotPointFieldType.Name = "m_LabelPivotPointFieldType";
            this.m_LabelPivotPointFieldType.Size = new System.Drawing.Size(31, 13);
            this.m_LabelPivotPointFieldType.TabIndex = 61;
            this.m_LabelPivotPointFieldType.Text = "Input";
            // 
            // m_ComboBoxPivotPointFormulaType
            // 
            this.m_ComboBoxPivotPointFormulaType.CausesValidation = false;
            this.m_ComboBoxPivotPointFormulaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPivotPointFormulaType.DropDownWidth = 190;
            this.m_ComboBoxPivotPointFormulaType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxPivotPointFormulaType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxPivotPointFormulaType.FormattingEnabled = true;
            this.m_ComboBoxPivotPointFormulaType.Location = new System.Drawing.Point(300, 64);
            this.m_ComboBoxPivotPointFormulaType.Name = "m_ComboBoxPivotPointFormulaType";
            this.m_ComboBoxPivotPointFormulaType.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxPivotPointFormulaType.TabIndex = 5;
            // 
            // m_LabelPivotPointFormulaType
            // 
            this.m_LabelPivotPointFormulaType.AutoSize = true;
            this.m_LabelPivotPointFormulaType.CausesValidation = false;
            this.m_LabelPivotPointFormulaType.ForeColor = System.Drawing.Color.White;
            this.m_LabelPivotPointFormulaType.Location = new System.Drawing.Point(241, 67);
            this.m_LabelPivotPointFormulaType.Name = "m_LabelPivotPointFormulaType";
            this.m_LabelPivotPointFormulaType.Size = new System.Drawing.Size(44, 13);
            this.m_LabelPivotPointFormulaType.TabIndex = 56;
            this.m_LabelPivotPointFormulaType.Text = "Formula";
            // 
            // m_TextBoxPivotPointPercentageZ
            // 
            this.m_TextBoxPivotPointPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxPivotPointPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxPivotPointPercentageZ.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxPivotPointPercentageZ.MaxLength = 4;
            this.m_TextBoxPivotPointPercentageZ.Name = "m_TextBoxPivotPointPercentageZ";
            this.m_TextBoxPivotPointPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxPivotPointPercentageZ.TabIndex = 6;
            // 
            // m_LabelPivotPointPercentage
            // 
            this.m_LabelPivotPointPercentage.AutoSize = true;
            this.m_LabelPivotPointPercentage.CausesValidation = false;
            this.m_LabelPivotPointPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelPivotPointPercentage.Location = new System.Drawing.Point(24, 90);
            this.m_LabelPivotPointPercentage.Name = "m_LabelPivotPointPercentage";
            this.m_LabelPivotPointPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelPivotPointPercentage.TabIndex = 54;
            this.m_LabelPivotPointPercentage.Text = "Z %";
            // 
            // m_ComboBoxPivotPointDataFreq
            // 
            this.m_ComboBoxPivotPointDataFreq.CausesValidation = false;
            this.m_ComboBoxPivotPointDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPivotPointDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxPivotPointDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxPivotPointDataFreq.FormattingEnabled = true;
            this.m_ComboBoxPivotPointDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxPivotPointDataFreq.Name = "m_ComboBoxPivotPointDataFreq";
            this.m_ComboBoxPivotPointDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxPivotPointDataFreq.TabIndex = 2;
            // 
            // m_LabelPivotPointDataFreq
            // 
            this.m_LabelPivotPointDataFreq.AutoSize = true;
            this.m_LabelPivotPointDataFreq.CausesValidation = false;
            this.m_LabelPivotPointDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelPivotPointDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelPivotPointDataFreq.Name = "m_LabelPivotPointDataFreq";
            this.m_LabelPivotPointDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelPivotPointDataFreq.TabIndex = 48;
            this.m_LabelPivotPointDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxPivotPointConditions
            // 
            this.m_ComboBoxPivotPointConditions.CausesValidation = false;
            this.m_ComboBoxPivotPointConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPivotPointConditions.FormattingEnabled = true;
            this.m_ComboBoxPivotPointConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxPivotPointConditions.Name = "m_ComboBoxPivotPointConditions";
            this.m_ComboBoxPivotPointConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxPivotPointConditions.TabIndex = 1;
            this.m_ComboBoxPivotPointConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxPivotPointConditions_SelectedValueChanged);
            // 
            // m_GBPivotPointQueryIndicator
            // 
            this.m_GBPivotPointQueryIndicator.Controls.Add(this.m_RBPivotPointOpenInBar);
            this.m_GBPivotPointQueryIndicator.Controls.Add(this.m_RBPivotPointRealTime);
            this.m_GBPivotPointQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBPivotPointQueryIndicator.Name = "m_GBPivotPointQueryIndicator";
            this.m_GBPivotPointQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBPivotPointQueryIndicator.TabIndex = 3;
            this.m_GBPivotPointQueryIndicator.TabStop = false;
            // 
            // m_RBPivotPointOpenInBar
            // 
            this.m_RBPivotPointOpenInBar.AutoSize = true;
            this.m_RBPivotPointOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBPivotPointOpenInBar.Name = "m_RBPivotPointOpenInBar";
            this.m_RBPivotPointOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBPivotPointOpenInBar.TabIndex = 59;
            this.m_RBPivotPointOpenInBar.TabStop = true;
            this.m_RBPivotPointOpenInBar.Text = "Open In Bar";
            this.m_RBPivotPointOpenInBar.UseVisualStyleBackColor = true;
            // 
            // m_RBPivotPointRealTime
            // 
            this.m_RBPivotPointRealTime.AutoSize = true;
            this.m_RBPivotPointRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBPivotPointRealTime.Name = "m_RBPivotPointRealTime";
            this.m_RBPivotPointRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBPivotPointRealTime.TabIndex = 58;
            this.m_RBPivotPointRealTime.TabStop = true;
            this.m_RBPivotPointRealTime.Text = "Real Time";
            this.m_RBPivotPointRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelSwing
            // 
            this.m_PanelSwing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelSwing.Controls.Add(this.m_TextBoxSwingPercent);
            this.m_PanelSwing.Controls.Add(this.m_ComboBoxSwingFieldType);
            this.m_PanelSwing.Controls.Add(this.m_LabelSwingFieldType);
            this.m_PanelSwing.Controls.Add(this.m_LabelSwingPercent);
            this.m_PanelSwing.Controls.Add(this.m_TextBoxSwingPercentageZ);
            this.m_PanelSwing.Controls.Add(this.m_LabelSwingPercentage);
            this.m_PanelSwing.Controls.Add(this.m_ComboBoxSwingDataFreq);
            this.m_PanelSwing.Controls.Add(this.m_LabelSwingDataFreq);
            this.m_PanelSwing.Controls.Add(this.m_ComboBoxSwingConditions);
            this.m_PanelSwing.Controls.Add(this.m_GBSwingQueryIndicator);
            this.m_PanelSwing.Location = new System.Drawing.Point(313, 82);
            this.m_PanelSwing.Name = "m_PanelSwing";
            this.m_PanelSwing.Size = new System.Drawing.Size(50, 63);
            this.m_PanelSwing.TabIndex = 1;
            // 
            // m_TextBoxSwingPercent
            // 
            this.m_TextBoxSwingPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSwingPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSwingPercent.Location = new System.Drawing.Point(384, 64);
            this.m_TextBoxSwingPercent.MaxLength = 4;
            this.m_TextBoxSwingPercent.Name = "m_TextBoxSwingPercent";
            this.m_TextBoxSwingPercent.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxSwingPercent.TabIndex = 5;
            // 
            // m_ComboBoxSwingFieldType
            // 
            this.m_ComboBoxSwingFieldType.CausesValidation = false;
            this.m_ComboBoxSwingFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSwingFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxSwingFieldType.FormattingEnabled = true;
            this.m_ComboBoxSwingFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxSwingFieldType.Name = "m_ComboBoxSwingFieldType";
            this.m_ComboBoxSwingFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxSwingFieldType.TabIndex = 4;
            // 
            // m_LabelSwingFieldType
            // 
            this.m_LabelSwingFieldType.AutoSize = true;
            this.m_LabelSwingFieldType.CausesValidation = false;
            this.m_LabelSwingFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelSwingFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelSwingFieldType.Name = "m_LabelSwingFieldType";
            this.m_LabelSwingFieldType.Size = new System.Drawing.Size(36, 13);
            this.m_LabelSwingFieldType.TabIndex = 61;
            this.m_LabelSwingFieldType.Text = "OHLC";
            // 
            // m_LabelSwingPercent
            // 
            this.m_LabelSwingPercent.AutoSize = true;
            this.m_LabelSwingPercent.CausesValidation = false;
            this.m_LabelSwingPercent.ForeColor = System.Drawing.Color.White;
            this.m_LabelSwingPercent.Location = new System.Drawing.Point(325, 67);
            this.m_LabelSwingPercent.Name = "m_LabelSwingPercent";
            this.m_LabelSwingPercent.Size = new System.Drawing.Size(47, 13);
            this.m_LabelSwingPercent.TabIndex = 56;
            this.m_LabelSwingPercent.Text = "Swing %";
            // 
            // m_TextBoxSwingPercentageZ
            // 
            this.m_TextBoxSwingPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSwingPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSwingPercentageZ.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxSwingPercentageZ.MaxLength = 4;
            this.m_TextBoxSwingPercentageZ.Name = "m_TextBoxSwingPercentageZ";
            this.m_TextBoxSwingPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxSwingPercentageZ.TabIndex = 6;
            // 
            // m_LabelSwingPercentage
            // 
            this.m_LabelSwingPercentage.AutoSize = true;
            this.m_LabelSwingPercentage.CausesValidation = false;
            this.m_LabelSwingPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelSwingPercentage.Location = new System.Drawing.Point(24, 90);
            this.m_LabelSwingPercentage.Name = "m_LabelSwingPercentage";
            this.m_LabelSwingPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelSwingPercentage.TabIndex = 54;
            this.m_LabelSwingPercentage.Text = "Z %";
            // 
            // m_ComboBoxSwingDataFreq
            // 
            this.m_ComboBoxSwingDataFreq.CausesValidation = false;
            this.m_ComboBoxSwingDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSwingDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxSwingDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxSwingDataFreq.FormattingEnabled = true;
            this.m_ComboBoxSwingDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxSwingDataFreq.Name = "m_ComboBoxSwingDataFreq";
            this.m_ComboBoxSwingDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxSwingDataFreq.TabIndex = 2;
            // 
            // m_LabelSwingDataFreq
            // 
            this.m_LabelSwingDataFreq.AutoSize = true;
            this.m_LabelSwingDataFreq.CausesValidation = false;
            this.m_LabelSwingDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelSwingDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelSwingDataFreq.Name = "m_LabelSwingDataFreq";
            this.m_LabelSwingDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelSwingDataFreq.TabIndex = 48;
            this.m_LabelSwingDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxSwingConditions
            // 
            this.m_ComboBoxSwingConditions.CausesValidation = false;
            this.m_ComboBoxSwingConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSwingConditions.FormattingEnabled = true;
            this.m_ComboBoxSwingConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxSwingConditions.Name = "m_ComboBoxSwingConditions";
            this.m_ComboBoxSwingConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxSwingConditions.TabIndex = 1;
            this.m_ComboBoxSwingConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxSwingConditions_SelectedValueChanged);
            // 
            // m_GBSwingQueryIndicator
            // 
            this.m_GBSwingQueryIndicator.Controls.Add(this.m_RBSwingOpenInBar);
            this.m_GBSwingQueryIndicator.Controls.Add(this.m_RBSwingRealTime);
            this.m_GBSwingQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBSwingQueryIndicator.Name = "m_GBSwingQueryIndicator";
            this.m_GBSwingQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBSwingQueryIndicator.TabIndex = 3;
            this.m_GBSwingQueryIndicator.TabStop = false;
            // 
            // m_RBSwingOpenInBar
            // 
            this.m_RBSwingOpenInBar.AutoSize = true;
            this.m_RBSwingOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBSwingOpenInBar.Name = "m_RBSwingOpenInBar";
            this.m_RBSwingOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBSwingOpenInBar.TabIndex = 59;
            this.m_RBSwingOpenInBar.TabStop = true;
            this.m_RBSwingOpenInBar.Text = "Open In Bar";
            this.m_RBSwingOpenInBar.UseVisualStyleBackColor = true;
            // 
            // m_RBSwingRealTime
            // 
            this.m_RBSwingRealTime.AutoSize = true;
            this.m_RBSwingRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBSwingRealTime.Name = "m_RBSwingRealTime";
            this.m_RBSwingRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBSwingRealTime.TabIndex = 58;
            this.m_RBSwingRealTime.TabStop = true;
            this.m_RBSwingRealTime.Text = "Real Time";
            this.m_RBSwingRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelSuperTrend
            // 
            this.m_PanelSuperTrend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelSuperTrend.Controls.Add(this.m_TextBoxSuperTrendNoOfBars);
            this.m_PanelSuperTrend.Controls.Add(this.m_LabelSuperTrendNoOfBars);
            this.m_PanelSuperTrend.Controls.Add(this.m_TextBoxSuperTrendMultiplier);
            this.m_PanelSuperTrend.Controls.Add(this.m_LabelSuperTrendMultiplier);
            this.m_PanelSuperTrend.Controls.Add(this.m_TextBoxSuperTrendPeriod);
            this.m_PanelSuperTrend.Controls.Add(this.m_LabelSuperTrendPeriod);
            this.m_PanelSuperTrend.Controls.Add(this.m_TextBoxSuperTrendPercentageZ);
            this.m_PanelSuperTrend.Controls.Add(this.m_LabelSuperTrendPercentage);
            this.m_PanelSuperTrend.Controls.Add(this.m_ComboBoxSuperTrendDataFreq);
            this.m_PanelSuperTrend.Controls.Add(this.m_ComboBoxSuperTrendFieldType);
            this.m_PanelSuperTrend.Controls.Add(this.m_LabelSuperTrendDataFreq);
            this.m_PanelSuperTrend.Controls.Add(this.m_LabelSuperTrendFieldType);
            this.m_PanelSuperTrend.Controls.Add(this.m_ComboBoxSuperTrendConditions);
            this.m_PanelSuperTrend.Controls.Add(this.m_GBSuperTrendQueryIndicator);
            this.m_PanelSuperTrend.Location = new System.Drawing.Point(313, 55);
            this.m_PanelSuperTrend.Name = "m_PanelSuperTrend";
            this.m_PanelSuperTrend.Size = new System.Drawing.Size(50, 63);
            this.m_PanelSuperTrend.TabIndex = 1;
            // 
            // m_TextBoxSuperTrendNoOfBars
            // 
            this.m_TextBoxSuperTrendNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSuperTrendNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSuperTrendNoOfBars.Location = new System.Drawing.Point(84, 130);
            this.m_TextBoxSuperTrendNoOfBars.MaxLength = 4;
            this.m_TextBoxSuperTrendNoOfBars.Name = "m_TextBoxSuperTrendNoOfBars";
            this.m_TextBoxSuperTrendNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxSuperTrendNoOfBars.TabIndex = 69;
            // 
            // m_LabelSuperTrendNoOfBars
            // 
            this.m_LabelSuperTrendNoOfBars.AutoSize = true;
            this.m_LabelSuperTrendNoOfBars.CausesValidation = false;
            this.m_LabelSuperTrendNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelSuperTrendNoOfBars.Location = new System.Drawing.Point(24, 135);
            this.m_LabelSuperTrendNoOfBars.Name = "m_LabelSuperTrendNoOfBars";
            this.m_LabelSuperTrendNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelSuperTrendNoOfBars.TabIndex = 68;
            this.m_LabelSuperTrendNoOfBars.Text = "N Bars";
            // 
            // m_TextBoxSuperTrendMultiplier
            // 
            this.m_TextBoxSuperTrendMultiplier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSuperTrendMultiplier.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSuperTrendMultiplier.Location = new System.Drawing.Point(384, 65);
            this.m_TextBoxSuperTrendMultiplier.MaxLength = 4;
            this.m_TextBoxSuperTrendMultiplier.Name = "m_TextBoxSuperTrendMultiplier";
            this.m_TextBoxSuperTrendMultiplier.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxSuperTrendMultiplier.TabIndex = 6;
            // 
            // m_LabelSuperTrendMultiplier
            // 
            this.m_LabelSuperTrendMultiplier.AutoSize = true;
            this.m_LabelSuperTrendMultiplier.CausesValidation = false;
            this.m_LabelSuperTrendMultiplier.ForeColor = System.Drawing.Color.White;
            this.m_LabelSuperTrendMultiplier.Location = new System.Drawing.Point(325, 67);
            this.m_LabelSuperTrendMultiplier.Name = "m_LabelSuperTrendMultiplier";
            this.m_LabelSuperTrendMultiplier.Size = new System.Drawing.Size(48, 13);
            this.m_LabelSuperTrendMultiplier.TabIndex = 67;
            this.m_LabelSuperTrendMultiplier.Text = "Multiplier";
            // 
            // m_TextBoxSuperTrendPeriod
            // 
            this.m_TextBoxSuperTrendPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSuperTrendPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSuperTrendPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxSuperTrendPeriod.MaxLength = 4;
            this.m_TextBoxSuperTrendPeriod.Name = "m_TextBoxSuperTrendPeriod";
            this.m_TextBoxSuperTrendPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxSuperTrendPeriod.TabIndex = 5;
            // 
            // m_LabelSuperTrendPeriod
            // 
            this.m_LabelSuperTrendPeriod.AutoSize = true;
            this.m_LabelSuperTrendPeriod.CausesValidation = false;
            this.m_LabelSuperTrendPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelSuperTrendPeriod.Location = new System.Drawing.Point(24, 90);
            this.m_LabelSuperTrendPeriod.Name = "m_LabelSuperTrendPeriod";
            this.m_LabelSuperTrendPeriod.Size = new System.Drawing.Size(54, 13);
            this.m_LabelSuperTrendPeriod.TabIndex = 65;
            this.m_LabelSuperTrendPeriod.Text = "ST Period";
            // 
            // m_TextBoxSuperTrendPercentageZ
            // 
            this.m_TextBoxSuperTrendPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSuperTrendPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSuperTrendPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxSuperTrendPercentageZ.MaxLength = 4;
            this.m_TextBoxSuperTrendPercentageZ.Name = "m_TextBoxSuperTrendPercentageZ";
            this.m_TextBoxSuperTrendPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxSuperTrendPercentageZ.TabIndex = 7;
            // 
            // m_LabelSuperTrendPercentage
            // 
            this.m_LabelSuperTrendPercentage.AutoSize = true;
            this.m_LabelSuperTrendPercentage.CausesValidation = false;
            this.m_LabelSuperTrendPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelSuperTrendPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelSuperTrendPercentage.Name = "m_LabelSuperTrendPercentage";
            this.m_LabelSuperTrendPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelSuperTrendPercentage.TabIndex = 64;
            this.m_LabelSuperTrendPercentage.Text = "Z %";
            // 
            // m_ComboBoxSuperTrendDataFreq
            // 
            this.m_ComboBoxSuperTrendDataFreq.CausesValidation = false;
            this.m_ComboBoxSuperTrendDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSuperTrendDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxSuperTrendDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxSuperTrendDataFreq.FormattingEnabled = true;
            this.m_ComboBoxSuperTrendDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxSuperTrendDataFreq.Name = "m_ComboBoxSuperTrendDataFreq";
            this.m_ComboBoxSuperTrendDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxSuperTrendDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxSuperTrendFieldType
            // 
            this.m_ComboBoxSuperTrendFieldType.CausesValidation = false;
            this.m_ComboBoxSuperTrendFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSuperTrendFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxSuperTrendFieldType.FormattingEnabled = true;
            this.m_ComboBoxSuperTrendFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxSuperTrendFieldType.Name = "m_ComboBoxSuperTrendFieldType";
            this.m_ComboBoxSuperTrendFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxSuperTrendFieldType.TabIndex = 4;
            // 
            // m_LabelSuperTrendDataFreq
            // 
            this.m_LabelSuperTrendDataFreq.AutoSize = true;
            this.m_LabelSuperTrendDataFreq.CausesValidation = false;
            this.m_LabelSuperTrendDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelSuperTrendDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelSuperTrendDataFreq.Name = "m_LabelSuperTrendDataFreq";
            this.m_LabelSuperTrendDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelSuperTrendDataFreq.TabIndex = 61;
            this.m_LabelSuperTrendDataFreq.Text = "Data Freq";
            // 
            // m_LabelSuperTrendFieldType
            // 
            this.m_LabelSuperTrendFieldType.AutoSize = true;
            this.m_LabelSuperTrendFieldType.CausesValidation = false;
            this.m_LabelSuperTrendFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelSuperTrendFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelSuperTrendFieldType.Name = "m_LabelSuperTrendFieldType";
            this.m_LabelSuperTrendFieldType.Size = new System.Drawing.Size(36, 13);
            this.m_LabelSuperTrendFieldType.TabIndex = 62;
            this.m_LabelSuperTrendFieldType.Text = "OHLC";
            // 
            // m_ComboBoxSuperTrendConditions
            // 
            this.m_ComboBoxSuperTrendConditions.CausesValidation = false;
            this.m_ComboBoxSuperTrendConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSuperTrendConditions.FormattingEnabled = true;
            this.m_ComboBoxSuperTrendConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxSuperTrendConditions.Name = "m_ComboBoxSuperTrendConditions";
            this.m_ComboBoxSuperTrendConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxSuperTrendConditions.TabIndex = 1;
            this.m_ComboBoxSuperTrendConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxSuperTrendConditions_SelectedValueChanged);
            // 
            // m_GBSuperTrendQueryIndicator
            // 
            this.m_GBSuperTrendQueryIndicator.Controls.Add(this.m_RBSuperTrendOpenInBar);
            this.m_GBSuperTrendQueryIndicator.Controls.Add(this.m_RBSuperTrendRealTime);
            this.m_GBSuperTrendQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBSuperTrendQueryIndicator.Name = "m_GBSuperTrendQueryIndicator";
            this.m_GBSuperTrendQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBSuperTrendQueryIndicator.TabIndex = 3;
            this.m_GBSuperTrendQueryIndicator.TabStop = false;
            // 
            // m_RBSuperTrendOpenInBar
            // 
            this.m_RBSuperTrendOpenInBar.AutoSize = true;
            this.m_RBSuperTrendOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBSuperTrendOpenInBar.Name = "m_RBSuperTrendOpenInBar";
            this.m_RBSuperTrendOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBSuperTrendOpenInBar.TabIndex = 3;
            this.m_RBSuperTrendOpenInBar.TabStop = true;
            this.m_RBSuperTrendOpenInBar.Text = "Open In Bar";
            this.m_RBSuperTrendOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBSuperTrendOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBSuperTrendOpenInBar_CheckedChanged);
            // 
            // m_RBSuperTrendRealTime
            // 
            this.m_RBSuperTrendRealTime.AutoSize = true;
            this.m_RBSuperTrendRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBSuperTrendRealTime.Name = "m_RBSuperTrendRealTime";
            this.m_RBSuperTrendRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBSuperTrendRealTime.TabIndex = 3;
            this.m_RBSuperTrendRealTime.TabStop = true;
            this.m_RBSuperTrendRealTime.Text = "Real Time";
            this.m_RBSuperTrendRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelVolume
            // 
            this.m_PanelVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelVolume.Controls.Add(this.m_LabelVolumeDisplay);
            this.m_PanelVolume.Controls.Add(this.m_TextBoxVolumePeriodY);
            this.m_PanelVolume.Controls.Add(this.m_LabelVolumePeriodY);
            this.m_PanelVolume.Controls.Add(this.m_ComboBoxVolumeConditions);
            this.m_PanelVolume.Controls.Add(this.m_ComboBoxVolumeMovAvgX);
            this.m_PanelVolume.Controls.Add(this.m_ComboBoxVolumeMovAvgY);
            this.m_PanelVolume.Controls.Add(this.m_LabelVolumeMovAvgY);
            this.m_PanelVolume.Controls.Add(this.m_LabelVolumeMovAvgX);
            this.m_PanelVolume.Controls.Add(this.m_ComboBoxVolumeDataFreq);
            this.m_PanelVolume.Controls.Add(this.m_LabelVolumeDataFreq);
            this.m_PanelVolume.Controls.Add(this.m_TextBoxVolumePercentZ);
            this.m_PanelVolume.Controls.Add(this.m_TextBoxVolumePeriodX);
            this.m_PanelVolume.Controls.Add(this.m_LabelVolumePercent);
            this.m_PanelVolume.Controls.Add(this.m_LabelVolumePeriodX);
            this.m_PanelVolume.Controls.Add(this.m_GBVolumeQueryIndicator);
            this.m_PanelVolume.Location = new System.Drawing.Point(373, 109);
            this.m_PanelVolume.Name = "m_PanelVolume";
            this.m_PanelVolume.Size = new System.Drawing.Size(50, 26);
            this.m_PanelVolume.TabIndex = 1;
            // 
            // m_LabelVolumeDisplay
            // 
            this.m_LabelVolumeDisplay.AutoSize = true;
            this.m_LabelVolumeDisplay.CausesValidation = false;
            this.m_LabelVolumeDisplay.ForeColor = System.Drawing.Color.White;
            this.m_LabelVolumeDisplay.Location = new System.Drawing.Point(24, 90);
            this.m_LabelVolumeDisplay.Name = "m_LabelVolumeDisplay";
            this.m_LabelVolumeDisplay.Size = new System.Drawing.Size(195, 13);
            this.m_LabelVolumeDisplay.TabIndex = 63;
            this.m_LabelVolumeDisplay.Text = " * Target = Number of Shares/Contracts";
            // 
            // m_TextBoxVolumePeriodY
            // 
            this.m_TextBoxVolumePeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolumePeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolumePeriodY.Location = new System.Drawing.Point(384, 89);
            this.m_TextBoxVolumePeriodY.MaxLength = 3;
            this.m_TextBoxVolumePeriodY.Name = "m_TextBoxVolumePeriodY";
            this.m_TextBoxVolumePeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxVolumePeriodY.TabIndex = 7;
            // 
            // m_LabelVolumePeriodY
            // 
            this.m_LabelVolumePeriodY.AutoSize = true;
            this.m_LabelVolumePeriodY.CausesValidation = false;
            this.m_LabelVolumePeriodY.ForeColor = System.Drawing.Color.White;
            this.m_LabelVolumePeriodY.Location = new System.Drawing.Point(325, 93);
            this.m_LabelVolumePeriodY.Name = "m_LabelVolumePeriodY";
            this.m_LabelVolumePeriodY.Size = new System.Drawing.Size(47, 13);
            this.m_LabelVolumePeriodY.TabIndex = 62;
            this.m_LabelVolumePeriodY.Text = "Period Y";
            // 
            // m_ComboBoxVolumeConditions
            // 
            this.m_ComboBoxVolumeConditions.CausesValidation = false;
            this.m_ComboBoxVolumeConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxVolumeConditions.FormattingEnabled = true;
            this.m_ComboBoxVolumeConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxVolumeConditions.Name = "m_ComboBoxVolumeConditions";
            this.m_ComboBoxVolumeConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxVolumeConditions.TabIndex = 1;
            this.m_ComboBoxVolumeConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxVolumeConditions_SelectedValueChanged);
            // 
            // m_ComboBoxVolumeMovAvgX
            // 
            this.m_ComboBoxVolumeMovAvgX.CausesValidation = false;
            this.m_ComboBoxVolumeMovAvgX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxVolumeMovAvgX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxVolumeMovAvgX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxVolumeMovAvgX.FormattingEnabled = true;
            this.m_ComboBoxVolumeMovAvgX.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxVolumeMovAvgX.Name = "m_ComboBoxVolumeMovAvgX";
            this.m_ComboBoxVolumeMovAvgX.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxVolumeMovAvgX.TabIndex = 4;
            this.m_ComboBoxVolumeMovAvgX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxVolumeMovAvgX_SelectedValueChanged);
            // 
            // m_ComboBoxVolumeMovAvgY
            // 
            this.m_ComboBoxVolumeMovAvgY.CausesValidation = false;
            this.m_ComboBoxVolumeMovAvgY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxVolumeMovAvgY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxVolumeMovAvgY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxVolumeMovAvgY.FormattingEnabled = true;
            this.m_ComboBoxVolumeMovAvgY.Location = new System.Drawing.Point(300, 65);
            this.m_ComboBoxVolumeMovAvgY.Name = "m_ComboBoxVolumeMovAvgY";
            this.m_ComboBoxVolumeMovAvgY.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxVolumeMovAvgY.TabIndex = 6;
            // 
            // m_LabelVolumeMovAvgY
            // 
            this.m_LabelVolumeMovAvgY.AutoSize = true;
            this.m_LabelVolumeMovAvgY.CausesValidation = false;
            this.m_LabelVolumeMovAvgY.ForeColor = System.Drawing.Color.White;
            this.m_LabelVolumeMovAvgY.Location = new System.Drawing.Point(241, 67);
            this.m_LabelVolumeMovAvgY.Name = "m_LabelVolumeMovAvgY";
            this.m_LabelVolumeMovAvgY.Size = new System.Drawing.Size(60, 13);
            this.m_LabelVolumeMovAvgY.TabIndex = 60;
            this.m_LabelVolumeMovAvgY.Text = "Mov.Avg Y";
            // 
            // m_LabelVolumeMovAvgX
            // 
            this.m_LabelVolumeMovAvgX.AutoSize = true;
            this.m_LabelVolumeMovAvgX.CausesValidation = false;
            this.m_LabelVolumeMovAvgX.ForeColor = System.Drawing.Color.White;
            this.m_LabelVolumeMovAvgX.Location = new System.Drawing.Point(24, 67);
            this.m_LabelVolumeMovAvgX.Name = "m_LabelVolumeMovAvgX";
            this.m_LabelVolumeMovAvgX.Size = new System.Drawing.Size(60, 13);
            this.m_LabelVolumeMovAvgX.TabIndex = 59;
            this.m_LabelVolumeMovAvgX.Text = "Mov.Avg X";
            // 
            // m_ComboBoxVolumeDataFreq
            // 
            this.m_ComboBoxVolumeDataFreq.CausesValidation = false;
            this.m_ComboBoxVolumeDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxVolumeDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxVolumeDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxVolumeDataFreq.FormattingEnabled = true;
            this.m_ComboBoxVolumeDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxVolumeDataFreq.Name = "m_ComboBoxVolumeDataFreq";
            this.m_ComboBoxVolumeDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxVolumeDataFreq.TabIndex = 2;
            // 
            // m_LabelVolumeDataFreq
            // 
            this.m_LabelVolumeDataFreq.AutoSize = true;
            this.m_LabelVolumeDataFreq.CausesValidation = false;
            this.m_LabelVolumeDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelVolumeDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelVolumeDataFreq.Name = "m_LabelVolumeDataFreq";
            this.m_LabelVolumeDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelVolumeDataFreq.TabIndex = 56;
            this.m_LabelVolumeDataFreq.Text = "Data Freq";
            // 
            // m_TextBoxVolumePercentZ
            // 
            this.m_TextBoxVolumePercentZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolumePercentZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolumePercentZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxVolumePercentZ.MaxLength = 5;
            this.m_TextBoxVolumePercentZ.Name = "m_TextBoxVolumePercentZ";
            this.m_TextBoxVolumePercentZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxVolumePercentZ.TabIndex = 8;
            // 
            // m_TextBoxVolumePeriodX
            // 
            this.m_TextBoxVolumePeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxVolumePeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxVolumePeriodX.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxVolumePeriodX.MaxLength = 3;
            this.m_TextBoxVolumePeriodX.Name = "m_TextBoxVolumePeriodX";
            this.m_TextBoxVolumePeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxVolumePeriodX.TabIndex = 5;
            // 
            // m_LabelVolumePercent
            // 
            this.m_LabelVolumePercent.AutoSize = true;
            this.m_LabelVolumePercent.CausesValidation = false;
            this.m_LabelVolumePercent.ForeColor = System.Drawing.Color.White;
            this.m_LabelVolumePercent.Location = new System.Drawing.Point(24, 113);
            this.m_LabelVolumePercent.Name = "m_LabelVolumePercent";
            this.m_LabelVolumePercent.Size = new System.Drawing.Size(28, 13);
            this.m_LabelVolumePercent.TabIndex = 54;
            this.m_LabelVolumePercent.Text = " Z %";
            // 
            // m_LabelVolumePeriodX
            // 
            this.m_LabelVolumePeriodX.AutoSize = true;
            this.m_LabelVolumePeriodX.CausesValidation = false;
            this.m_LabelVolumePeriodX.ForeColor = System.Drawing.Color.White;
            this.m_LabelVolumePeriodX.Location = new System.Drawing.Point(24, 90);
            this.m_LabelVolumePeriodX.Name = "m_LabelVolumePeriodX";
            this.m_LabelVolumePeriodX.Size = new System.Drawing.Size(47, 13);
            this.m_LabelVolumePeriodX.TabIndex = 50;
            this.m_LabelVolumePeriodX.Text = "Period X";
            // 
            // m_GBVolumeQueryIndicator
            // 
            this.m_GBVolumeQueryIndicator.Controls.Add(this.m_RBVolumeOpenInBar);
            this.m_GBVolumeQueryIndicator.Controls.Add(this.m_RBVolumeRealTime);
            this.m_GBVolumeQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBVolumeQueryIndicator.Name = "m_GBVolumeQueryIndicator";
            this.m_GBVolumeQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBVolumeQueryIndicator.TabIndex = 3;
            this.m_GBVolumeQueryIndicator.TabStop = false;
            // 
            // m_RBVolumeOpenInBar
            // 
            this.m_RBVolumeOpenInBar.AutoSize = true;
            this.m_RBVolumeOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBVolumeOpenInBar.Name = "m_RBVolumeOpenInBar";
            this.m_RBVolumeOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBVolumeOpenInBar.TabIndex = 3;
            this.m_RBVolumeOpenInBar.TabStop = true;
            this.m_RBVolumeOpenInBar.Text = "Open In Bar";
            this.m_RBVolumeOpenInBar.UseVisualStyleBackColor = true;
            // 
            // m_RBVolumeRealTime
            // 
            this.m_RBVolumeRealTime.AutoSize = true;
            this.m_RBVolumeRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBVolumeRealTime.Name = "m_RBVolumeRealTime";
            this.m_RBVolumeRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBVolumeRealTime.TabIndex = 3;
            this.m_RBVolumeRealTime.TabStop = true;
            this.m_RBVolumeRealTime.Text = "Real Time";
            this.m_RBVolumeRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelOI
            // 
            this.m_PanelOI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
