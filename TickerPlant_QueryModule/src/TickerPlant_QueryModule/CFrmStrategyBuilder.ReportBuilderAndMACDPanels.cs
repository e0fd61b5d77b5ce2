/*
 * Sets position, size, text, styling and event handlers for the Parabolic SAR and MACD panels,
 * condition buttons, study tree and report-builder tab controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

//TickerPlant related Namespaces
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using System.Xml.XPath;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {

        /// <summary>
        /// Only sets properties on existing fields, so every control it touches must already be
        /// constructed before this runs.
        /// </summary>
        private void InitializeComponentPart10()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_LabelParaSARDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelParaSARDataFreq.Name = "m_LabelParaSARDataFreq";
            this.m_LabelParaSARDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelParaSARDataFreq.TabIndex = 61;
            this.m_LabelParaSARDataFreq.Text = "Data Freq";
            // 
            // m_LabelParaSARFieldType
            // 
            this.m_LabelParaSARFieldType.AutoSize = true;
            this.m_LabelParaSARFieldType.CausesValidation = false;
            this.m_LabelParaSARFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelParaSARFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelParaSARFieldType.Name = "m_LabelParaSARFieldType";
            this.m_LabelParaSARFieldType.Size = new System.Drawing.Size(36, 13);
            this.m_LabelParaSARFieldType.TabIndex = 62;
            this.m_LabelParaSARFieldType.Text = "OHLC";
            // 
            // m_ComboBoxParaSARConditions
            // 
            this.m_ComboBoxParaSARConditions.CausesValidation = false;
            this.m_ComboBoxParaSARConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxParaSARConditions.FormattingEnabled = true;
            this.m_ComboBoxParaSARConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxParaSARConditions.Name = "m_ComboBoxParaSARConditions";
            this.m_ComboBoxParaSARConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxParaSARConditions.TabIndex = 1;
            this.m_ComboBoxParaSARConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxParaSARConditions_SelectedValueChanged);
            // 
            // m_GBParaSARQueryIndicator
            // 
            this.m_GBParaSARQueryIndicator.Controls.Add(this.m_RBParaSAROpenInBar);
            this.m_GBParaSARQueryIndicator.Controls.Add(this.m_RBParaSARRealTime);
            this.m_GBParaSARQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBParaSARQueryIndicator.Name = "m_GBParaSARQueryIndicator";
            this.m_GBParaSARQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBParaSARQueryIndicator.TabIndex = 3;
            this.m_GBParaSARQueryIndicator.TabStop = false;
            // 
            // m_RBParaSAROpenInBar
            // 
            this.m_RBParaSAROpenInBar.AutoSize = true;
            this.m_RBParaSAROpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBParaSAROpenInBar.Name = "m_RBParaSAROpenInBar";
            this.m_RBParaSAROpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBParaSAROpenInBar.TabIndex = 3;
            this.m_RBParaSAROpenInBar.TabStop = true;
            this.m_RBParaSAROpenInBar.Text = "Open In Bar";
            this.m_RBParaSAROpenInBar.UseVisualStyleBackColor = true;
            this.m_RBParaSAROpenInBar.CheckedChanged += new System.EventHandler(this.m_RBParaSAROpenInBar_CheckedChanged);
            // 
            // m_RBParaSARRealTime
            // 
            this.m_RBParaSARRealTime.AutoSize = true;
            this.m_RBParaSARRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBParaSARRealTime.Name = "m_RBParaSARRealTime";
            this.m_RBParaSARRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBParaSARRealTime.TabIndex = 3;
            this.m_RBParaSARRealTime.TabStop = true;
            this.m_RBParaSARRealTime.Text = "Real Time";
            this.m_RBParaSARRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelMACD
            // 
            this.m_PanelMACD.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_PanelMACD.Controls.Add(this.m_LabelApplyOnMACD);
            this.m_PanelMACD.Controls.Add(this.m_ComboBoxMACDTrackerApplyOn);
            this.m_PanelMACD.Controls.Add(this.m_TextBoxMACDNoOfBars);
            this.m_PanelMACD.Controls.Add(this.m_LabelMACDNoOfBars);
            this.m_PanelMACD.Controls.Add(this.m_TextBoxMACDSignal);
            this.m_PanelMACD.Controls.Add(this.m_LabelMACDSignal);
            this.m_PanelMACD.Controls.Add(this.m_TextBoxMACDShortPeriod);
            this.m_PanelMACD.Controls.Add(this.m_LabelMACDShortTerm);
            this.m_PanelMACD.Controls.Add(this.m_TextBoxMACDLongPeriod);
            this.m_PanelMACD.Controls.Add(this.m_LabelMACDLongTerm);
            this.m_PanelMACD.Controls.Add(this.m_TextBoxMACDPercentageZ);
            this.m_PanelMACD.Controls.Add(this.m_LabelMACDPercentage);
            this.m_PanelMACD.Controls.Add(this.m_ComboBoxMACDDataFreq);
            this.m_PanelMACD.Controls.Add(this.m_ComboBoxMACDFieldType);
            this.m_PanelMACD.Controls.Add(this.m_LabelMACDDataFreq);
            this.m_PanelMACD.Controls.Add(this.m_LabelMACDFieldType);
            this.m_PanelMACD.Controls.Add(this.m_ComboBoxMACDConditions);
            this.m_PanelMACD.Controls.Add(this.m_GBMACDQueryIndicator);
            this.m_PanelMACD.Location = new System.Drawing.Point(313, 1);
            this.m_PanelMACD.Name = "m_PanelMACD";
            this.m_PanelMACD.Size = new System.Drawing.Size(50, 63);
            this.m_PanelMACD.TabIndex = 1;
            // 
            // m_LabelApplyOnMACD
            // 
            this.m_LabelApplyOnMACD.AutoSize = true;
            this.m_LabelApplyOnMACD.CausesValidation = false;
            this.m_LabelApplyOnMACD.ForeColor = System.Drawing.Color.White;
            this.m_LabelApplyOnMACD.Location = new System.Drawing.Point(247, 117);
            this.m_LabelApplyOnMACD.Name = "m_LabelApplyOnMACD";
            this.m_LabelApplyOnMACD.Size = new System.Drawing.Size(50, 13);
            this.m_LabelApplyOnMACD.TabIndex = 73;
            this.m_LabelApplyOnMACD.Text = "Apply On";
            // 
            // m_ComboBoxMACDTrackerApplyOn
            // 
            this.m_ComboBoxMACDTrackerApplyOn.CausesValidation = false;
            this.m_ComboBoxMACDTrackerApplyOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMACDTrackerApplyOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxMACDTrackerApplyOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxMACDTrackerApplyOn.FormattingEnabled = true;
            this.m_ComboBoxMACDTrackerApplyOn.Location = new System.Drawing.Point(300, 113);
            this.m_ComboBoxMACDTrackerApplyOn.Name = "m_ComboBoxMACDTrackerApplyOn";
            this.m_ComboBoxMACDTrackerApplyOn.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxMACDTrackerApplyOn.TabIndex = 72;
            // 
            // m_TextBoxMACDNoOfBars
            // 
            this.m_TextBoxMACDNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxMACDNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxMACDNoOfBars.Location = new System.Drawing.Point(84, 131);
            this.m_TextBoxMACDNoOfBars.MaxLength = 4;
            this.m_TextBoxMACDNoOfBars.Name = "m_TextBoxMACDNoOfBars";
            this.m_TextBoxMACDNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxMACDNoOfBars.TabIndex = 71;
            // 
            // m_LabelMACDNoOfBars
            // 
            this.m_LabelMACDNoOfBars.AutoSize = true;
            this.m_LabelMACDNoOfBars.CausesValidation = false;
            this.m_LabelMACDNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelMACDNoOfBars.Location = new System.Drawing.Point(24, 135);
            this.m_LabelMACDNoOfBars.Name = "m_LabelMACDNoOfBars";
            this.m_LabelMACDNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelMACDNoOfBars.TabIndex = 70;
            this.m_LabelMACDNoOfBars.Text = "N Bars";
            // 
            // m_TextBoxMACDSignal
            // 
            this.m_TextBoxMACDSignal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxMACDSignal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxMACDSignal.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxMACDSignal.MaxLength = 4;
            this.m_TextBoxMACDSignal.Name = "m_TextBoxMACDSignal";
            this.m_TextBoxMACDSignal.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxMACDSignal.TabIndex = 5;
            // 
            // m_LabelMACDSignal
            // 
            this.m_LabelMACDSignal.AutoSize = true;
            this.m_LabelMACDSignal.CausesValidation = false;
            this.m_LabelMACDSignal.ForeColor = System.Drawing.Color.White;
            this.m_LabelMACDSignal.Location = new System.Drawing.Point(24, 90);
            this.m_LabelMACDSignal.Name = "m_LabelMACDSignal";
            this.m_LabelMACDSignal.Size = new System.Drawing.Size(36, 13);
            this.m_LabelMACDSignal.TabIndex = 69;
            this.m_LabelMACDSignal.Text = "Signal";
            // 
            // m_TextBoxMACDShortPeriod
            // 
            this.m_TextBoxMACDShortPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxMACDShortPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxMACDShortPeriod.Location = new System.Drawing.Point(384, 89);
            this.m_TextBoxMACDShortPeriod.MaxLength = 4;
            this.m_TextBoxMACDShortPeriod.Name = "m_TextBoxMACDShortPeriod";
            this.m_TextBoxMACDShortPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxMACDShortPeriod.TabIndex = 7;
            // 
            // m_LabelMACDShortTerm
            // 
            this.m_LabelMACDShortTerm.AutoSize = true;
            this.m_LabelMACDShortTerm.CausesValidation = false;
            this.m_LabelMACDShortTerm.ForeColor = System.Drawing.Color.White;
            this.m_LabelMACDShortTerm.Location = new System.Drawing.Point(325, 93);
            this.m_LabelMACDShortTerm.Name = "m_LabelMACDShortTerm";
            this.m_LabelMACDShortTerm.Size = new System.Drawing.Size(56, 13);
            this.m_LabelMACDShortTerm.TabIndex = 67;
            this.m_LabelMACDShortTerm.Text = "ShortTerm";
            // 
            // m_TextBoxMACDLongPeriod
            // 
            this.m_TextBoxMACDLongPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxMACDLongPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxMACDLongPeriod.Location = new System.Drawing.Point(384, 65);
            this.m_TextBoxMACDLongPeriod.MaxLength = 4;
            this.m_TextBoxMACDLongPeriod.Name = "m_TextBoxMACDLongPeriod";
            this.m_TextBoxMACDLongPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxMACDLongPeriod.TabIndex = 6;
            // 
            // m_LabelMACDLongTerm
            // 
            this.m_LabelMACDLongTerm.AutoSize = true;
            this.m_LabelMACDLongTerm.CausesValidation = false;
            this.m_LabelMACDLongTerm.ForeColor = System.Drawing.Color.White;
            this.m_LabelMACDLongTerm.Location = new System.Drawing.Point(325, 67);
            this.m_LabelMACDLongTerm.Name = "m_LabelMACDLongTerm";
            this.m_LabelMACDLongTerm.Size = new System.Drawing.Size(58, 13);
            this.m_LabelMACDLongTerm.TabIndex = 65;
            this.m_LabelMACDLongTerm.Text = "Long Term";
            // 
            // m_TextBoxMACDPercentageZ
            // 
            this.m_TextBoxMACDPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxMACDPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxMACDPercentageZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxMACDPercentageZ.MaxLength = 4;
            this.m_TextBoxMACDPercentageZ.Name = "m_TextBoxMACDPercentageZ";
            this.m_TextBoxMACDPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxMACDPercentageZ.TabIndex = 8;
            // 
            // m_LabelMACDPercentage
            // 
            this.m_LabelMACDPercentage.AutoSize = true;
            this.m_LabelMACDPercentage.CausesValidation = false;
            this.m_LabelMACDPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelMACDPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelMACDPercentage.Name = "m_LabelMACDPercentage";
            this.m_LabelMACDPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelMACDPercentage.TabIndex = 64;
            this.m_LabelMACDPercentage.Text = "Z %";
            // 
            // m_ComboBoxMACDDataFreq
            // 
            this.m_ComboBoxMACDDataFreq.CausesValidation = false;
            this.m_ComboBoxMACDDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMACDDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxMACDDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxMACDDataFreq.FormattingEnabled = true;
            this.m_ComboBoxMACDDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxMACDDataFreq.Name = "m_ComboBoxMACDDataFreq";
            this.m_ComboBoxMACDDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxMACDDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxMACDFieldType
            // 
            this.m_ComboBoxMACDFieldType.CausesValidation = false;
            this.m_ComboBoxMACDFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMACDFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxMACDFieldType.FormattingEnabled = true;
            this.m_ComboBoxMACDFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxMACDFieldType.Name = "m_ComboBoxMACDFieldType";
            this.m_ComboBoxMACDFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxMACDFieldType.TabIndex = 4;
            // 
            // m_LabelMACDDataFreq
            // 
            this.m_LabelMACDDataFreq.AutoSize = true;
            this.m_LabelMACDDataFreq.CausesValidation = false;
            this.m_LabelMACDDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelMACDDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelMACDDataFreq.Name = "m_LabelMACDDataFreq";
            this.m_LabelMACDDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelMACDDataFreq.TabIndex = 61;
            this.m_LabelMACDDataFreq.Text = "Data Freq";
            // 
            // m_LabelMACDFieldType
            // 
            this.m_LabelMACDFieldType.AutoSize = true;
            this.m_LabelMACDFieldType.CausesValidation = false;
            this.m_LabelMACDFieldType.ForeColor = System.Drawing.Color.White;
            this.m_LabelMACDFieldType.Location = new System.Drawing.Point(24, 67);
            this.m_LabelMACDFieldType.Name = "m_LabelMACDFieldType";
            this.m_LabelMACDFieldType.Size = new System.Drawing.Size(64, 13);
            this.m_LabelMACDFieldType.TabIndex = 62;
            this.m_LabelMACDFieldType.Text = "Macd Input ";
            // 
            // m_ComboBoxMACDConditions
            // 
            this.m_ComboBoxMACDConditions.CausesValidation = false;
            this.m_ComboBoxMACDConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMACDConditions.FormattingEnabled = true;
            this.m_ComboBoxMACDConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxMACDConditions.Name = "m_ComboBoxMACDConditions";
            this.m_ComboBoxMACDConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxMACDConditions.TabIndex = 1;
            this.m_ComboBoxMACDConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxMACDConditions_SelectedValueChanged);
            // 
            // m_GBMACDQueryIndicator
            // 
            this.m_GBMACDQueryIndicator.Controls.Add(this.m_RBMACDOpenInBar);
            this.m_GBMACDQueryIndicator.Controls.Add(this.m_RBMACDRealTime);
            this.m_GBMACDQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBMACDQueryIndicator.Name = "m_GBMACDQueryIndicator";
            this.m_GBMACDQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBMACDQueryIndicator.TabIndex = 3;
            this.m_GBMACDQueryIndicator.TabStop = false;
            // 
            // m_RBMACDOpenInBar
            // 
            this.m_RBMACDOpenInBar.AutoSize = true;
            this.m_RBMACDOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBMACDOpenInBar.Name = "m_RBMACDOpenInBar";
            this.m_RBMACDOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBMACDOpenInBar.TabIndex = 3;
            this.m_RBMACDOpenInBar.TabStop = true;
            this.m_RBMACDOpenInBar.Text = "Open In Bar";
            this.m_RBMACDOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBMACDOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBMACDOpenInBar_CheckedChanged);
            // 
            // m_RBMACDRealTime
            // 
            this.m_RBMACDRealTime.AutoSize = true;
            this.m_RBMACDRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBMACDRealTime.Name = "m_RBMACDRealTime";
            this.m_RBMACDRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBMACDRealTime.TabIndex = 3;
            this.m_RBMACDRealTime.TabStop = true;
            this.m_RBMACDRealTime.Text = "Real Time";
            this.m_RBMACDRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelAddModifyConditionButtons
            // 
            this.m_PanelAddModifyConditionButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelAddModifyConditionButtons.Controls.Add(this.m_ButtonConditionDelete);
            this.m_PanelAddModifyConditionButtons.Controls.Add(this.m_BtnSaveCondition);
            this.m_PanelAddModifyConditionButtons.Controls.Add(this.m_ButtonCondModify);
            this.m_PanelAddModifyConditionButtons.Controls.Add(this.m_ButtonConditionClear);
            this.m_PanelAddModifyConditionButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelAddModifyConditionButtons.Location = new System.Drawing.Point(0, 212);
            this.m_PanelAddModifyConditionButtons.Name = "m_PanelAddModifyConditionButtons";
            this.m_PanelAddModifyConditionButtons.Size = new System.Drawing.Size(510, 37);
            this.m_PanelAddModifyConditionButtons.TabIndex = 7;
            // 
            // m_ButtonConditionDelete
            // 
            this.m_ButtonConditionDelete.BackColor = System.Drawing.Color.White;
            this.m_ButtonConditionDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonConditionDelete.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonConditionDelete.Location = new System.Drawing.Point(266, 5);
            this.m_ButtonConditionDelete.Name = "m_ButtonConditionDelete";
            this.m_ButtonConditionDelete.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonConditionDelete.TabIndex = 3;
            this.m_ButtonConditionDelete.Text = "Delete";
            this.m_objToolTip.SetToolTip(this.m_ButtonConditionDelete, "Delete Condition");
            this.m_ButtonConditionDelete.UseVisualStyleBackColor = false;
            this.m_ButtonConditionDelete.Click += new System.EventHandler(this.m_ButtonConditionDelete_Click);
            // 
            // m_BtnSaveCondition
            // 
            this.m_BtnSaveCondition.BackColor = System.Drawing.Color.White;
            this.m_BtnSaveCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnSaveCondition.ForeColor = System.Drawing.Color.Black;
            this.m_BtnSaveCondition.Location = new System.Drawing.Point(160, 5);
            this.m_BtnSaveCondition.Name = "m_BtnSaveCondition";
            this.m_BtnSaveCondition.Size = new System.Drawing.Size(47, 21);
            this.m_BtnSaveCondition.TabIndex = 1;
            this.m_BtnSaveCondition.Text = "Add";
            this.m_objToolTip.SetToolTip(this.m_BtnSaveCondition, "Add Condition");
            this.m_BtnSaveCondition.UseVisualStyleBackColor = false;
            this.m_BtnSaveCondition.Click += new System.EventHandler(this.m_BtnSaveCondition_Click);
            // 
            // m_ButtonCondModify
            // 
            this.m_ButtonCondModify.BackColor = System.Drawing.Color.White;
            this.m_ButtonCondModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonCondModify.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonCondModify.Location = new System.Drawing.Point(213, 5);
            this.m_ButtonCondModify.Name = "m_ButtonCondModify";
            this.m_ButtonCondModify.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonCondModify.TabIndex = 2;
            this.m_ButtonCondModify.Text = "Modify";
            this.m_objToolTip.SetToolTip(this.m_ButtonCondModify, "Modify Condition");
            this.m_ButtonCondModify.UseVisualStyleBackColor = false;
            this.m_ButtonCondModify.Click += new System.EventHandler(this.m_ButtonCondModify_Click);
            // 
            // m_ButtonConditionClear
            // 
            this.m_ButtonConditionClear.BackColor = System.Drawing.Color.White;
            this.m_ButtonConditionClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonConditionClear.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonConditionClear.Location = new System.Drawing.Point(319, 5);
            this.m_ButtonConditionClear.Name = "m_ButtonConditionClear";
            this.m_ButtonConditionClear.Size = new System.Drawing.Size(47, 21);
            this.m_ButtonConditionClear.TabIndex = 4;
            this.m_ButtonConditionClear.Text = "Clear";
            this.m_objToolTip.SetToolTip(this.m_ButtonConditionClear, "Clear Condition");
            this.m_ButtonConditionClear.UseVisualStyleBackColor = false;
            this.m_ButtonConditionClear.Click += new System.EventHandler(this.m_ButtonConditionClear_Click);
            // 
            // m_PanelLeftConditionBuilder
            // 
            this.m_PanelLeftConditionBuilder.BackColor = System.Drawing.Color.Black;
            this.m_PanelLeftConditionBuilder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelLeftConditionBuilder.Controls.Add(this.m_PanelStudyTypeListBox);
            this.m_PanelLeftConditionBuilder.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelLeftConditionBuilder.Location = new System.Drawing.Point(3, 3);
            this.m_PanelLeftConditionBuilder.Name = "m_PanelLeftConditionBuilder";
            this.m_PanelLeftConditionBuilder.Size = new System.Drawing.Size(208, 506);
            this.m_PanelLeftConditionBuilder.TabIndex = 7;
            // 
            // m_PanelStudyTypeListBox
            // 
            this.m_PanelStudyTypeListBox.BackColor = System.Drawing.Color.Black;
            this.m_PanelStudyTypeListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelStudyTypeListBox.Controls.Add(this.m_TreeViewStudyType);
            this.m_PanelStudyTypeListBox.Controls.Add(this.m_ListBoxStudyTypes);
            this.m_PanelStudyTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelStudyTypeListBox.Location = new System.Drawing.Point(0, 0);
            this.m_PanelStudyTypeListBox.Name = "m_PanelStudyTypeListBox";
            this.m_PanelStudyTypeListBox.Size = new System.Drawing.Size(206, 504);
            this.m_PanelStudyTypeListBox.TabIndex = 9;
            // 
            // m_TreeViewStudyType
            // 
            this.m_TreeViewStudyType.AllowDrop = true;
            this.m_TreeViewStudyType.BackColor = System.Drawing.Color.Black;
            this.m_TreeViewStudyType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TreeViewStudyType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TreeViewStudyType.ForeColor = System.Drawing.Color.White;
            this.m_TreeViewStudyType.HideSelection = false;
            this.m_TreeViewStudyType.LineColor = System.Drawing.Color.White;
            this.m_TreeViewStudyType.Location = new System.Drawing.Point(0, 0);
            this.m_TreeViewStudyType.Name = "m_TreeViewStudyType";
            this.m_TreeViewStudyType.Size = new System.Drawing.Size(204, 502);
            this.m_TreeViewStudyType.TabIndex = 2;
            this.m_TreeViewStudyType.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_TreeViewStudyType_AfterSelect);
            // 
            // m_ListBoxStudyTypes
            // 
            this.m_ListBoxStudyTypes.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.m_ListBoxStudyTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListBoxStudyTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListBoxStudyTypes.ForeColor = System.Drawing.Color.White;
            this.m_ListBoxStudyTypes.FormattingEnabled = true;
            this.m_ListBoxStudyTypes.Location = new System.Drawing.Point(0, 0);
            this.m_ListBoxStudyTypes.Name = "m_ListBoxStudyTypes";
            this.m_ListBoxStudyTypes.Size = new System.Drawing.Size(204, 496);
            this.m_ListBoxStudyTypes.TabIndex = 1;
            this.m_ListBoxStudyTypes.Visible = false;
            this.m_ListBoxStudyTypes.SelectedValueChanged += new System.EventHandler(this.m_ListBoxStudyTypes_SelectedValueChanged);
            // 
            // m_TabPageReportBuilder
            // 
            this.m_TabPageReportBuilder.BackColor = System.Drawing.Color.Black;
            this.m_TabPageReportBuilder.Controls.Add(this.m_PanelReportConditionList);
            this.m_TabPageReportBuilder.Controls.Add(this.m_PanelReportRightTopConditionBuilder);
            this.m_TabPageReportBuilder.Controls.Add(this.m_PanelLeftReportBuilder);
            this.m_TabPageReportBuilder.ForeColor = System.Drawing.Color.White;
            this.m_TabPageReportBuilder.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageReportBuilder.Name = "m_TabPageReportBuilder";
            this.m_TabPageReportBuilder.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageReportBuilder.Size = new System.Drawing.Size(728, 512);
            this.m_TabPageReportBuilder.TabIndex = 2;
            this.m_TabPageReportBuilder.Text = "Report Builder";
            this.m_TabPageReportBuilder.UseVisualStyleBackColor = true;
            // 
            // m_PanelReportConditionList
            // 
            this.m_PanelReportConditionList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelReportConditionList.Controls.Add(this.m_DataGridViewReportConditions);
            this.m_PanelReportConditionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelReportConditionList.Location = new System.Drawing.Point(211, 219);
            this.m_PanelReportConditionList.Name = "m_PanelReportConditionList";
            this.m_PanelReportConditionList.Size = new System.Drawing.Size(514, 290);
            this.m_PanelReportConditionList.TabIndex = 11;
            // 
            // m_DataGridViewReportConditions
            // 
            this.m_DataGridViewReportConditions.AllowUserToAddRows = false;
            this.m_DataGridViewReportConditions.AllowUserToResizeRows = false;
            this.m_DataGridViewReportConditions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_DataGridViewReportConditions.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_DataGridViewReportConditions.BackgroundColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewReportConditions.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.m_DataGridViewReportConditions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_DataGridViewReportConditions.DefaultCellStyle = dataGridViewCellStyle8;
            this.m_DataGridViewReportConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewReportConditions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_DataGridViewReportConditions.GridColor = System.Drawing.Color.White;
            this.m_DataGridViewReportConditions.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridViewReportConditions.MultiSelect = false;
            this.m_DataGridViewReportConditions.Name = "m_DataGridViewReportConditions";
            this.m_DataGridViewReportConditions.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewReportConditions.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.m_DataGridViewReportConditions.RowHeadersVisible = false;
            this.m_DataGridViewReportConditions.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_DataGridViewReportConditions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewReportConditions.Size = new System.Drawing.Size(510, 286);
            this.m_DataGridViewReportConditions.TabIndex = 8;
            this.m_DataGridViewReportConditions.TabStop = false;
            this.m_DataGridViewReportConditions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewReportConditions_CellClick);
            this.m_DataGridViewReportConditions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_DataGridViewReportConditions_KeyDown);
            // 
            // m_PanelReportRightTopConditionBuilder
            // 
            this.m_PanelReportRightTopConditionBuilder.BackColor = System.Drawing.Color.Black;
            this.m_PanelReportRightTopConditionBuilder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_panelReportIchimoku);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportMovAvg);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportCMF);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportBollinger);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_ComboBoxReportWPCFieldType);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportWPC);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportROC);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportCCI);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportRSI);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportAlligator);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportAROON);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_panelReportATR);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportTEMA);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportDEMA);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportStockScreener);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportParabolicSAR);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportADX);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportMACD);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportPivotPoint);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportSuperTrend);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportPriceQuery);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportVolume);
            this.m_PanelReportRightTopConditionBuilder.Controls.Add(this.m_PanelReportAddModifyConditionButtons);
            this.m_PanelReportRightTopConditionBuilder.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelReportRightTopConditionBuilder.Location = new System.Drawing.Point(211, 3);
            this.m_PanelReportRightTopConditionBuilder.Name = "m_PanelReportRightTopConditionBuilder";
            this.m_PanelReportRightTopConditionBuilder.Size = new System.Drawing.Size(514, 216);
            this.m_PanelReportRightTopConditionBuilder.TabIndex = 10;
            // 
            // m_panelReportIchimoku
            // 
            this.m_panelReportIchimoku.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_panelReportIchimoku.Controls.Add(this.label3);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxIchimokuApplyOn);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuPeriodX2);
            this.m_panelReportIchimoku.Controls.Add(this.m_TextBoxReportIchimokuPeriodX2);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuPeriodY1);
            this.m_panelReportIchimoku.Controls.Add(this.m_TextBoxReportIchimokuPeriodY1);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxReportIchimokuY);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuY);
            this.m_panelReportIchimoku.Controls.Add(this.m_TextBoxReportIchimokuZPercent);
            this.m_panelReportIchimoku.Controls.Add(this.m_TextBoxReportIchimokuPeriodY);
            this.m_panelReportIchimoku.Controls.Add(this.m_TextBoxReportIchimokuPeriodX);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuZPercent);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxReportIchimokuX);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxReportIchimokuOHLC);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchmokuX);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxReportIchimokuDataFreq);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxReportCCIFieldType);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxReportIchimokuInputX);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuPeriodY);
            this.m_panelReportIchimoku.Controls.Add(this.label17);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuPeriodX);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuDataFreq);
            this.m_panelReportIchimoku.Controls.Add(this.m_LabelReportIchimokuInputX);
            this.m_panelReportIchimoku.Controls.Add(this.m_ComboBoxReportIchimokuConditions);
            this.m_panelReportIchimoku.Location = new System.Drawing.Point(82, 154);
            this.m_panelReportIchimoku.Name = "m_panelReportIchimoku";
            this.m_panelReportIchimoku.Size = new System.Drawing.Size(21, 10);
            this.m_panelReportIchimoku.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.CausesValidation = false;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(249, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 70;
            this.label3.Text = "Apply On";
            // 
            // m_ComboBoxIchimokuApplyOn
            // 
            this.m_ComboBoxIchimokuApplyOn.CausesValidation = false;
            this.m_ComboBoxIchimokuApplyOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxIchimokuApplyOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxIchimokuApplyOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxIchimokuApplyOn.FormattingEnabled = true;
            this.m_ComboBoxIchimokuApplyOn.Location = new System.Drawing.Point(303, 40);
            this.m_ComboBoxIchimokuApplyOn.Name = "m_ComboBoxIchimokuApplyOn";
            this.m_ComboBoxIchimokuApplyOn.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxIchimokuApplyOn.TabIndex = 64;
            this.m_ComboBoxIchimokuApplyOn.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxIchimokuApplyOn_SelectedIndexChanged);
            // 
            // m_LabelReportIchimokuPeriodX2
            // 
            this.m_LabelReportIchimokuPeriodX2.AutoSize = true;
            this.m_LabelReportIchimokuPeriodX2.CausesValidation = false;
            this.m_LabelReportIchimokuPeriodX2.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuPeriodX2.Location = new System.Drawing.Point(24, 135);
            this.m_LabelReportIchimokuPeriodX2.Name = "m_LabelReportIchimokuPeriodX2";
            this.m_LabelReportIchimokuPeriodX2.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportIchimokuPeriodX2.TabIndex = 63;
            this.m_LabelReportIchimokuPeriodX2.Text = "Period KS1";
            // 
            // m_TextBoxReportIchimokuPeriodX2
            // 
            this.m_TextBoxReportIchimokuPeriodX2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportIchimokuPeriodX2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportIchimokuPeriodX2.Location = new System.Drawing.Point(84, 129);
            this.m_TextBoxReportIchimokuPeriodX2.MaxLength = 4;
            this.m_TextBoxReportIchimokuPeriodX2.Name = "m_TextBoxReportIchimokuPeriodX2";
            this.m_TextBoxReportIchimokuPeriodX2.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportIchimokuPeriodX2.TabIndex = 62;
            this.m_TextBoxReportIchimokuPeriodX2.TextChanged += new System.EventHandler(this.m_TextBoxReportIchimokuPeriodX2_SelectedValueChanged);
            // 
            // m_LabelReportIchimokuPeriodY1
            // 
            this.m_LabelReportIchimokuPeriodY1.AutoSize = true;
            this.m_LabelReportIchimokuPeriodY1.CausesValidation = false;
            this.m_LabelReportIchimokuPeriodY1.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuPeriodY1.Location = new System.Drawing.Point(246, 94);
            this.m_LabelReportIchimokuPeriodY1.Name = "m_LabelReportIchimokuPeriodY1";
            this.m_LabelReportIchimokuPeriodY1.Size = new System.Drawing.Size(53, 13);
            this.m_LabelReportIchimokuPeriodY1.TabIndex = 61;
            this.m_LabelReportIchimokuPeriodY1.Text = "Period Y1";
            // 
            // m_TextBoxReportIchimokuPeriodY1
            // 
            this.m_TextBoxReportIchimokuPeriodY1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportIchimokuPeriodY1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportIchimokuPeriodY1.Location = new System.Drawing.Point(303, 87);
            this.m_TextBoxReportIchimokuPeriodY1.MaxLength = 4;
            this.m_TextBoxReportIchimokuPeriodY1.Name = "m_TextBoxReportIchimokuPeriodY1";
            this.m_TextBoxReportIchimokuPeriodY1.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportIchimokuPeriodY1.TabIndex = 60;
            this.m_TextBoxReportIchimokuPeriodY1.TextChanged += new System.EventHandler(this.m_TextBoxReportIchimokuPeriodY1_TextChanged);
            // 
            // m_ComboBoxReportIchimokuY
            // 
            this.m_ComboBoxReportIchimokuY.CausesValidation = false;
            this.m_ComboBoxReportIchimokuY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportIchimokuY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportIchimokuY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportIchimokuY.FormattingEnabled = true;
            this.m_ComboBoxReportIchimokuY.Location = new System.Drawing.Point(304, 64);
            this.m_ComboBoxReportIchimokuY.Name = "m_ComboBoxReportIchimokuY";
            this.m_ComboBoxReportIchimokuY.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportIchimokuY.TabIndex = 5;
            this.m_ComboBoxReportIchimokuY.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportIchimokuY_SelectedValueChanged);
            // 
            // m_LabelReportIchimokuY
            // 
            this.m_LabelReportIchimokuY.AutoSize = true;
            this.m_LabelReportIchimokuY.CausesValidation = false;
            this.m_LabelReportIchimokuY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuY.Location = new System.Drawing.Point(246, 72);
            this.m_LabelReportIchimokuY.Name = "m_LabelReportIchimokuY";
            this.m_LabelReportIchimokuY.Size = new System.Drawing.Size(53, 13);
            this.m_LabelReportIchimokuY.TabIndex = 56;
            this.m_LabelReportIchimokuY.Text = "             Y";
            // 
            // m_TextBoxReportIchimokuZPercent
            // 
            this.m_TextBoxReportIchimokuZPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportIchimokuZPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportIchimokuZPercent.Location = new System.Drawing.Point(84, 151);
            this.m_TextBoxReportIchimokuZPercent.MaxLength = 4;
            this.m_TextBoxReportIchimokuZPercent.Name = "m_TextBoxReportIchimokuZPercent";
            this.m_TextBoxReportIchimokuZPercent.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportIchimokuZPercent.TabIndex = 10;
            // 
            // m_TextBoxReportIchimokuPeriodY
            // 
            this.m_TextBoxReportIchimokuPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportIchimokuPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportIchimokuPeriodY.Location = new System.Drawing.Point(303, 133);
            this.m_TextBoxReportIchimokuPeriodY.MaxLength = 4;
            this.m_TextBoxReportIchimokuPeriodY.Name = "m_TextBoxReportIchimokuPeriodY";
            this.m_TextBoxReportIchimokuPeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportIchimokuPeriodY.TabIndex = 9;
            this.m_TextBoxReportIchimokuPeriodY.TextChanged += new System.EventHandler(this.m_TextBoxReportIchimokuPeriodY_SelectedValueChanged);
            // 
            // m_TextBoxReportIchimokuPeriodX
            // 
            this.m_TextBoxReportIchimokuPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportIchimokuPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportIchimokuPeriodX.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxReportIchimokuPeriodX.MaxLength = 4;
            this.m_TextBoxReportIchimokuPeriodX.Name = "m_TextBoxReportIchimokuPeriodX";
            this.m_TextBoxReportIchimokuPeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportIchimokuPeriodX.TabIndex = 8;
            this.m_TextBoxReportIchimokuPeriodX.TextChanged += new System.EventHandler(this.m_TextBoxRportIchimokuPeriodX_TextChanged);
            // 
            // m_LabelReportIchimokuZPercent
            // 
            this.m_LabelReportIchimokuZPercent.AutoSize = true;
            this.m_LabelReportIchimokuZPercent.CausesValidation = false;
            this.m_LabelReportIchimokuZPercent.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuZPercent.Location = new System.Drawing.Point(25, 155);
            this.m_LabelReportIchimokuZPercent.Name = "m_LabelReportIchimokuZPercent";
            this.m_LabelReportIchimokuZPercent.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportIchimokuZPercent.TabIndex = 54;
            this.m_LabelReportIchimokuZPercent.Text = "Z %";
            // 
            // m_ComboBoxReportIchimokuX
            // 
            this.m_ComboBoxReportIchimokuX.CausesValidation = false;
            this.m_ComboBoxReportIchimokuX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportIchimokuX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportIchimokuX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportIchimokuX.FormattingEnabled = true;
            this.m_ComboBoxReportIchimokuX.Location = new System.Drawing.Point(84, 64);
            this.m_ComboBoxReportIchimokuX.Name = "m_ComboBoxReportIchimokuX";
            this.m_ComboBoxReportIchimokuX.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportIchimokuX.TabIndex = 4;
            this.m_ComboBoxReportIchimokuX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportIchimokuX_SelectedValueChanged);
            // 
            // m_ComboBoxReportIchimokuOHLC
            // 
            this.m_ComboBoxReportIchimokuOHLC.CausesValidation = false;
            this.m_ComboBoxReportIchimokuOHLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportIchimokuOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportIchimokuOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportIchimokuOHLC.FormattingEnabled = true;
            this.m_ComboBoxReportIchimokuOHLC.Location = new System.Drawing.Point(84, 64);
            this.m_ComboBoxReportIchimokuOHLC.Name = "m_ComboBoxReportIchimokuOHLC";
            this.m_ComboBoxReportIchimokuOHLC.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportIchimokuOHLC.TabIndex = 4;
            // 
            // m_LabelReportIchmokuX
            // 
            this.m_LabelReportIchmokuX.AutoSize = true;
            this.m_LabelReportIchmokuX.CausesValidation = false;
            this.m_LabelReportIchmokuX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchmokuX.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportIchmokuX.Name = "m_LabelReportIchmokuX";
            this.m_LabelReportIchmokuX.Size = new System.Drawing.Size(17, 13);
            this.m_LabelReportIchmokuX.TabIndex = 53;
            this.m_LabelReportIchmokuX.Text = " X";
            // 
            // m_ComboBoxReportIchimokuDataFreq
            // 
            this.m_ComboBoxReportIchimokuDataFreq.CausesValidation = false;
            this.m_ComboBoxReportIchimokuDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportIchimokuDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportIchimokuDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportIchimokuDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportIchimokuDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportIchimokuDataFreq.Name = "m_ComboBoxReportIchimokuDataFreq";
            this.m_ComboBoxReportIchimokuDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportIchimokuDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxReportCCIFieldType
            // 
            this.m_ComboBoxReportCCIFieldType.CausesValidation = false;
            this.m_ComboBoxReportCCIFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportCCIFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportCCIFieldType.FormattingEnabled = true;
            this.m_ComboBoxReportCCIFieldType.Location = new System.Drawing.Point(303, 110);
            this.m_ComboBoxReportCCIFieldType.Name = "m_ComboBoxReportCCIFieldType";
            this.m_ComboBoxReportCCIFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportCCIFieldType.TabIndex = 7;
            this.m_ComboBoxReportCCIFieldType.Visible = false;
            // 
            // m_ComboBoxReportIchimokuInputX
            // 
            this.m_ComboBoxReportIchimokuInputX.CausesValidation = false;
            this.m_ComboBoxReportIchimokuInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportIchimokuInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportIchimokuInputX.FormattingEnabled = true;
            this.m_ComboBoxReportIchimokuInputX.Location = new System.Drawing.Point(84, 86);
            this.m_ComboBoxReportIchimokuInputX.Name = "m_ComboBoxReportIchimokuInputX";
            this.m_ComboBoxReportIchimokuInputX.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportIchimokuInputX.TabIndex = 6;
            // 
            // m_LabelReportIchimokuPeriodY
            // 
            this.m_LabelReportIchimokuPeriodY.AutoSize = true;
            this.m_LabelReportIchimokuPeriodY.CausesValidation = false;
            this.m_LabelReportIchimokuPeriodY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuPeriodY.Location = new System.Drawing.Point(239, 139);
            this.m_LabelReportIchimokuPeriodY.Name = "m_LabelReportIchimokuPeriodY";
            this.m_LabelReportIchimokuPeriodY.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportIchimokuPeriodY.TabIndex = 52;
            this.m_LabelReportIchimokuPeriodY.Text = "Period KS2";
            this.m_LabelReportIchimokuPeriodY.Click += new System.EventHandler(this.m_LabelReportIchimokuPeriodY_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.CausesValidation = false;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(258, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 13);
            this.label17.TabIndex = 51;
            this.label17.Text = "Input Y";
            this.label17.Visible = false;
            this.label17.Click += new System.EventHandler(this.label17_Click);
            // 
            // m_LabelReportIchimokuPeriodX
            // 
            this.m_LabelReportIchimokuPeriodX.AutoSize = true;
            this.m_LabelReportIchimokuPeriodX.CausesValidation = false;
            this.m_LabelReportIchimokuPeriodX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuPeriodX.Location = new System.Drawing.Point(24, 113);
            this.m_LabelReportIchimokuPeriodX.Name = "m_LabelReportIchimokuPeriodX";
            this.m_LabelReportIchimokuPeriodX.Size = new System.Drawing.Size(53, 13);
            this.m_LabelReportIchimokuPeriodX.TabIndex = 50;
            this.m_LabelReportIchimokuPeriodX.Text = "Period X1";
            // 
            // m_LabelReportIchimokuDataFreq
            // 
            this.m_LabelReportIchimokuDataFreq.AutoSize = true;
            this.m_LabelReportIchimokuDataFreq.CausesValidation = false;
            this.m_LabelReportIchimokuDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportIchimokuDataFreq.Name = "m_LabelReportIchimokuDataFreq";
            this.m_LabelReportIchimokuDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportIchimokuDataFreq.TabIndex = 48;
            this.m_LabelReportIchimokuDataFreq.Text = "Data Freq";
            // 
            // m_LabelReportIchimokuInputX
            // 
            this.m_LabelReportIchimokuInputX.AutoSize = true;
            this.m_LabelReportIchimokuInputX.CausesValidation = false;
            this.m_LabelReportIchimokuInputX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportIchimokuInputX.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportIchimokuInputX.Name = "m_LabelReportIchimokuInputX";
            this.m_LabelReportIchimokuInputX.Size = new System.Drawing.Size(41, 13);
            this.m_LabelReportIchimokuInputX.TabIndex = 49;
            this.m_LabelReportIchimokuInputX.Text = "Input X";
            // 
            // m_ComboBoxReportIchimokuConditions
            // 
            this.m_ComboBoxReportIchimokuConditions.CausesValidation = false;
            this.m_ComboBoxReportIchimokuConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportIchimokuConditions.FormattingEnabled = true;
            this.m_ComboBoxReportIchimokuConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportIchimokuConditions.Name = "m_ComboBoxReportIchimokuConditions";
            this.m_ComboBoxReportIchimokuConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportIchimokuConditions.TabIndex = 1;
            this.m_ComboBoxReportIchimokuConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportIchimokuConditions_SelectedValueChanged);
            // 
            // m_PanelReportMovAvg
            // 
            this.m_PanelReportMovAvg.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxApplyOn);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelApplyOn);
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxReportMovAvgDataFreq);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgDataFreq);
            this.m_PanelReportMovAvg.Controls.Add(this.m_TextBoxReportMovAvgPercentageZ);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgPercentage);
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxReportMovAvgOHLC);
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxReportMovAvgY);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgY);
            this.m_PanelReportMovAvg.Controls.Add(this.m_TextBoxReportMovAvgPeriodY);
            this.m_PanelReportMovAvg.Controls.Add(this.m_TextBoxReportMovAvgPeriodX);
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxReportMovAvgX);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgX);
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxReportMovAvgInputY);
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxReportMovAvgInputX);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgPeriodY);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgInputY);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgPeriodX);
            this.m_PanelReportMovAvg.Controls.Add(this.m_LabelReportMovAvgInputX);
            this.m_PanelReportMovAvg.Controls.Add(this.m_ComboBoxReportMovAvgConditions);
            this.m_PanelReportMovAvg.Location = new System.Drawing.Point(16, 147);
            this.m_PanelReportMovAvg.Name = "m_PanelReportMovAvg";
            this.m_PanelReportMovAvg.Size = new System.Drawing.Size(19, 21);
            this.m_PanelReportMovAvg.TabIndex = 1;
            // 
            // m_ComboBoxApplyOn
            // 
            this.m_ComboBoxApplyOn.CausesValidation = false;
            this.m_ComboBoxApplyOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxApplyOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxApplyOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxApplyOn.FormattingEnabled = true;
        }
    }
}
