/*
 * Lays out the report indicator panels, setting each control's position, font, input limits and
 * change handlers, and adding the controls to their panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_QueryModule;


namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : frmUIBase
    {
        #region InitializeComponent
        /// <summary>
        /// Every control field must already be constructed before this runs, since it only sets
        /// properties on them.
        /// </summary>
        private void InitializeComponentPart12()
        {
            this.m_ComboBoxReportROCDataFreq.TabIndex = 2;
            this.m_LabelReportROCMovAvgPeriod.AutoSize = true;
            this.m_LabelReportROCMovAvgPeriod.CausesValidation = false;
            this.m_LabelReportROCMovAvgPeriod.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_LabelReportROCMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportROCMovAvgPeriod.Location = new System.Drawing.Point(300, 92);
            this.m_LabelReportROCMovAvgPeriod.Name = "m_LabelReportROCMovAvgPeriod";
            this.m_LabelReportROCMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelReportROCMovAvgPeriod.TabIndex = 52;
            this.m_LabelReportROCMovAvgPeriod.Text = "Mov.Avg Period";
            this.label23.AutoSize = true;
            this.label23.CausesValidation = false;
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(24, 90);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(63, 13);
            this.label23.TabIndex = 50;
            this.label23.Text = "ROC Period";
            this.label24.AutoSize = true;
            this.label24.CausesValidation = false;
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(24, 44);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(54, 13);
            this.label24.TabIndex = 48;
            this.label24.Text = "Data Freq";
            this.m_ComboBoxReportROCConditions.CausesValidation = false;
            this.m_ComboBoxReportROCConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportROCConditions.FormattingEnabled = true;
            this.m_ComboBoxReportROCConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportROCConditions.Name = "m_ComboBoxReportROCConditions";
            this.m_ComboBoxReportROCConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportROCConditions.TabIndex = 1;
            this.m_ComboBoxReportROCConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportROCConditions_SelectedValueChanged);
            // 
            // m_PanelReportCCI
            // 
            this.m_PanelReportCCI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportCCI.Controls.Add(this.m_TextBoxReportCCIOBZone);
            this.m_PanelReportCCI.Controls.Add(this.m_TextBoxReportCCIOverSoldZone);
            this.m_PanelReportCCI.Controls.Add(this.m_TextBoxReportCCIValue);
            this.m_PanelReportCCI.Controls.Add(this.m_LabelReportCCIOBOSZone);
            this.m_PanelReportCCI.Controls.Add(this.m_ComboBoxReportCCIMovingAvg);
            this.m_PanelReportCCI.Controls.Add(this.m_LabelReportCCIMovAvg);
            this.m_PanelReportCCI.Controls.Add(this.m_TextBoxReportCCIZIndex);
            this.m_PanelReportCCI.Controls.Add(this.m_TextBoxReportCCIMovingAvg);
            this.m_PanelReportCCI.Controls.Add(this.m_TextBoxReportCCIPeriod);
            this.m_PanelReportCCI.Controls.Add(this.m_LabelReportCCIPercentage);
            this.m_PanelReportCCI.Controls.Add(this.m_ComboBoxReportCCIDataFreq);
            this.m_PanelReportCCI.Controls.Add(this.comboBox7);
            this.m_PanelReportCCI.Controls.Add(this.m_LabelReportCCIMovAvgPeriod);
            this.m_PanelReportCCI.Controls.Add(this.m_LabelReportCCIPeriod);
            this.m_PanelReportCCI.Controls.Add(this.m_LabelReportCCIDataFreq);
            this.m_PanelReportCCI.Controls.Add(this.m_ComboBoxReportCCICondition);
            this.m_PanelReportCCI.Location = new System.Drawing.Point(273, 69);
            this.m_PanelReportCCI.Name = "m_PanelReportCCI";
            this.m_PanelReportCCI.Size = new System.Drawing.Size(37, 23);
            this.m_PanelReportCCI.TabIndex = 17;
            
            // 
            // m_TextBoxReportCCIOBZone
            // 
            this.m_TextBoxReportCCIOBZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCCIOBZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCCIOBZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportCCIOBZone.MaxLength = 5;
            this.m_TextBoxReportCCIOBZone.Name = "m_TextBoxReportCCIOBZone";
            this.m_TextBoxReportCCIOBZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCCIOBZone.TabIndex = 5;
            // 
            // m_TextBoxReportCCIOverSoldZone
            // 
            this.m_TextBoxReportCCIOverSoldZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCCIOverSoldZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCCIOverSoldZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportCCIOverSoldZone.MaxLength = 5;
            this.m_TextBoxReportCCIOverSoldZone.Name = "m_TextBoxReportCCIOverSoldZone";
            this.m_TextBoxReportCCIOverSoldZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCCIOverSoldZone.TabIndex = 5;
            // 
            // m_TextBoxReportCCIValue
            // 
            this.m_TextBoxReportCCIValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCCIValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCCIValue.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportCCIValue.MaxLength = 4;
            this.m_TextBoxReportCCIValue.Name = "m_TextBoxReportCCIValue";
            this.m_TextBoxReportCCIValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCCIValue.TabIndex = 5;
            // 
            // m_LabelReportCCIOBOSZone
            // 
            this.m_LabelReportCCIOBOSZone.AutoSize = true;
            this.m_LabelReportCCIOBOSZone.CausesValidation = false;
            this.m_LabelReportCCIOBOSZone.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCCIOBOSZone.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportCCIOBOSZone.Name = "m_LabelReportCCIOBOSZone";
            this.m_LabelReportCCIOBOSZone.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportCCIOBOSZone.TabIndex = 58;
            this.m_LabelReportCCIOBOSZone.Text = "OB Zone";
            this.m_LabelReportCCIOBOSZone.Click += new System.EventHandler(this.m_LabelReportCCIOBOSZone_Click);
            // 
            // m_ComboBoxReportCCIMovingAvg
            // 
            this.m_ComboBoxReportCCIMovingAvg.CausesValidation = false;
            this.m_ComboBoxReportCCIMovingAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportCCIMovingAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportCCIMovingAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportCCIMovingAvg.FormattingEnabled = true;
            this.m_ComboBoxReportCCIMovingAvg.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxReportCCIMovingAvg.Name = "m_ComboBoxReportCCIMovingAvg";
            this.m_ComboBoxReportCCIMovingAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportCCIMovingAvg.TabIndex = 6;
            // 
            // m_LabelReportCCIMovAvg
            // 
            this.m_LabelReportCCIMovAvg.AutoSize = true;
            this.m_LabelReportCCIMovAvg.CausesValidation = false;
            this.m_LabelReportCCIMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCCIMovAvg.Location = new System.Drawing.Point(241, 42);
            this.m_LabelReportCCIMovAvg.Name = "m_LabelReportCCIMovAvg";
            this.m_LabelReportCCIMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportCCIMovAvg.TabIndex = 56;
            this.m_LabelReportCCIMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxReportCCIZIndex
            // 
            this.m_TextBoxReportCCIZIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCCIZIndex.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCCIZIndex.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxReportCCIZIndex.MaxLength = 4;
            this.m_TextBoxReportCCIZIndex.Name = "m_TextBoxReportCCIZIndex";
            this.m_TextBoxReportCCIZIndex.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCCIZIndex.TabIndex = 9;
            // 
            // m_TextBoxReportCCIMovingAvg
            // 
            this.m_TextBoxReportCCIMovingAvg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCCIMovingAvg.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCCIMovingAvg.Location = new System.Drawing.Point(384, 64);
            this.m_TextBoxReportCCIMovingAvg.MaxLength = 4;
            this.m_TextBoxReportCCIMovingAvg.Name = "m_TextBoxReportCCIMovingAvg";
            this.m_TextBoxReportCCIMovingAvg.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCCIMovingAvg.TabIndex = 8;
            // 
            // m_TextBoxReportCCIPeriod
            // 
            this.m_TextBoxReportCCIPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCCIPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCCIPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportCCIPeriod.MaxLength = 4;
            this.m_TextBoxReportCCIPeriod.Name = "m_TextBoxReportCCIPeriod";
            this.m_TextBoxReportCCIPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCCIPeriod.TabIndex = 4;
            // 
            // m_LabelReportCCIPercentage
            // 
            this.m_LabelReportCCIPercentage.AutoSize = true;
            this.m_LabelReportCCIPercentage.CausesValidation = false;
            this.m_LabelReportCCIPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCCIPercentage.Location = new System.Drawing.Point(24, 112);
            this.m_LabelReportCCIPercentage.Name = "m_LabelReportCCIPercentage";
            this.m_LabelReportCCIPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportCCIPercentage.TabIndex = 54;
            this.m_LabelReportCCIPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportCCIDataFreq
            // 
            this.m_ComboBoxReportCCIDataFreq.CausesValidation = false;
            this.m_ComboBoxReportCCIDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportCCIDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportCCIDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportCCIDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportCCIDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportCCIDataFreq.Name = "m_ComboBoxReportCCIDataFreq";
            this.m_ComboBoxReportCCIDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportCCIDataFreq.TabIndex = 2;
            // 
            // comboBox7
            // 
            this.comboBox7.CausesValidation = false;
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Location = new System.Drawing.Point(384, 64);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(59, 21);
            this.comboBox7.TabIndex = 7;
            this.comboBox7.Visible = false;
            // 
            // m_LabelReportCCIMovAvgPeriod
            // 
            this.m_LabelReportCCIMovAvgPeriod.AutoSize = true;
            this.m_LabelReportCCIMovAvgPeriod.CausesValidation = false;
            this.m_LabelReportCCIMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCCIMovAvgPeriod.Location = new System.Drawing.Point(299, 68);
            this.m_LabelReportCCIMovAvgPeriod.Name = "m_LabelReportCCIMovAvgPeriod";
            this.m_LabelReportCCIMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelReportCCIMovAvgPeriod.TabIndex = 52;
            this.m_LabelReportCCIMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // m_LabelReportCCIPeriod
            // 
            this.m_LabelReportCCIPeriod.AutoSize = true;
            this.m_LabelReportCCIPeriod.CausesValidation = false;
            this.m_LabelReportCCIPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCCIPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportCCIPeriod.Name = "m_LabelReportCCIPeriod";
            this.m_LabelReportCCIPeriod.Size = new System.Drawing.Size(57, 13);
            this.m_LabelReportCCIPeriod.TabIndex = 50;
            this.m_LabelReportCCIPeriod.Text = "CCI Period";
            // 
            // m_LabelReportCCIDataFreq
            // 
            this.m_LabelReportCCIDataFreq.AutoSize = true;
            this.m_LabelReportCCIDataFreq.CausesValidation = false;
            this.m_LabelReportCCIDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCCIDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportCCIDataFreq.Name = "m_LabelReportCCIDataFreq";
            this.m_LabelReportCCIDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportCCIDataFreq.TabIndex = 48;
            this.m_LabelReportCCIDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportCCICondition
            // 
            this.m_ComboBoxReportCCICondition.CausesValidation = false;
            this.m_ComboBoxReportCCICondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportCCICondition.FormattingEnabled = true;
            this.m_ComboBoxReportCCICondition.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportCCICondition.Name = "m_ComboBoxReportCCICondition";
            this.m_ComboBoxReportCCICondition.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportCCICondition.TabIndex = 1;
            this.m_ComboBoxReportCCICondition.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportCCICondition_SelectedValueChanged);
            // 
            // m_PanelReportRSI
            // 
            this.m_PanelReportRSI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportRSI.Controls.Add(this.m_TextBoxReportRSIValue);
            this.m_PanelReportRSI.Controls.Add(this.m_TextBoxReportRSIOverSoldZone);
            this.m_PanelReportRSI.Controls.Add(this.m_TextBoxReportRSIOverBoughtZone);
            this.m_PanelReportRSI.Controls.Add(this.m_LabelReportRSIOBOSZone);
            this.m_PanelReportRSI.Controls.Add(this.m_ComboBoxReportRSIMovAvg);
            this.m_PanelReportRSI.Controls.Add(this.m_LabelReportRSIMovAvg);
            this.m_PanelReportRSI.Controls.Add(this.m_TextBoxReportRSIPercentageZ);
            this.m_PanelReportRSI.Controls.Add(this.m_TextBoxReportRSIMovAvgPeriod);
            this.m_PanelReportRSI.Controls.Add(this.m_TextBoxReportRSIPeriod);
            this.m_PanelReportRSI.Controls.Add(this.m_LabelReportRSIPercentage);
            this.m_PanelReportRSI.Controls.Add(this.m_ComboBoxReportRSIDataFreq);
            this.m_PanelReportRSI.Controls.Add(this.m_ComboBoxReportRSIFieldType);
            this.m_PanelReportRSI.Controls.Add(this.m_LabelReportRSIMovAvgPeriod);
            this.m_PanelReportRSI.Controls.Add(this.m_LabelReportRSIPeriod);
            this.m_PanelReportRSI.Controls.Add(this.m_LabelReportRSIDataFreq);
            this.m_PanelReportRSI.Controls.Add(this.m_ComboBoxReportRSIConditions);
            this.m_PanelReportRSI.Location = new System.Drawing.Point(71, 105);
            this.m_PanelReportRSI.Name = "m_PanelReportRSI";
            this.m_PanelReportRSI.Size = new System.Drawing.Size(55, 30);
            this.m_PanelReportRSI.TabIndex = 1;
            // 
            // m_TextBoxReportRSIValue
            // 
            this.m_TextBoxReportRSIValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportRSIValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportRSIValue.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxReportRSIValue.MaxLength = 3;
            this.m_TextBoxReportRSIValue.Name = "m_TextBoxReportRSIValue";
            this.m_TextBoxReportRSIValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportRSIValue.TabIndex = 5;
            // 
            // m_TextBoxReportRSIOverSoldZone
            // 
            this.m_TextBoxReportRSIOverSoldZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportRSIOverSoldZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportRSIOverSoldZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportRSIOverSoldZone.MaxLength = 4;
            this.m_TextBoxReportRSIOverSoldZone.Name = "m_TextBoxReportRSIOverSoldZone";
            this.m_TextBoxReportRSIOverSoldZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportRSIOverSoldZone.TabIndex = 5;
            // 
            // m_TextBoxReportRSIOverBoughtZone
            // 
            this.m_TextBoxReportRSIOverBoughtZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportRSIOverBoughtZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportRSIOverBoughtZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportRSIOverBoughtZone.MaxLength = 4;
            this.m_TextBoxReportRSIOverBoughtZone.Name = "m_TextBoxReportRSIOverBoughtZone";
            this.m_TextBoxReportRSIOverBoughtZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportRSIOverBoughtZone.TabIndex = 5;
            // 
            // m_LabelReportRSIOBOSZone
            // 
            this.m_LabelReportRSIOBOSZone.AutoSize = true;
            this.m_LabelReportRSIOBOSZone.CausesValidation = false;
            this.m_LabelReportRSIOBOSZone.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportRSIOBOSZone.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportRSIOBOSZone.Name = "m_LabelReportRSIOBOSZone";
            this.m_LabelReportRSIOBOSZone.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportRSIOBOSZone.TabIndex = 58;
            this.m_LabelReportRSIOBOSZone.Text = "OB Zone";
            // 
            // m_ComboBoxReportRSIMovAvg
            // 
            this.m_ComboBoxReportRSIMovAvg.CausesValidation = false;
            this.m_ComboBoxReportRSIMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportRSIMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportRSIMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportRSIMovAvg.FormattingEnabled = true;
            this.m_ComboBoxReportRSIMovAvg.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxReportRSIMovAvg.Name = "m_ComboBoxReportRSIMovAvg";
            this.m_ComboBoxReportRSIMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportRSIMovAvg.TabIndex = 6;
            // 
            // m_LabelReportRSIMovAvg
            // 
            this.m_LabelReportRSIMovAvg.AutoSize = true;
            this.m_LabelReportRSIMovAvg.CausesValidation = false;
            this.m_LabelReportRSIMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportRSIMovAvg.Location = new System.Drawing.Point(241, 42);
            this.m_LabelReportRSIMovAvg.Name = "m_LabelReportRSIMovAvg";
            this.m_LabelReportRSIMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportRSIMovAvg.TabIndex = 56;
            this.m_LabelReportRSIMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxReportRSIPercentageZ
            // 
            this.m_TextBoxReportRSIPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportRSIPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportRSIPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxReportRSIPercentageZ.MaxLength = 4;
            this.m_TextBoxReportRSIPercentageZ.Name = "m_TextBoxReportRSIPercentageZ";
            this.m_TextBoxReportRSIPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportRSIPercentageZ.TabIndex = 9;
            // 
            // m_TextBoxReportRSIMovAvgPeriod
            // 
            this.m_TextBoxReportRSIMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportRSIMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportRSIMovAvgPeriod.Location = new System.Drawing.Point(384, 64);
            this.m_TextBoxReportRSIMovAvgPeriod.MaxLength = 4;
            this.m_TextBoxReportRSIMovAvgPeriod.Name = "m_TextBoxReportRSIMovAvgPeriod";
            this.m_TextBoxReportRSIMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportRSIMovAvgPeriod.TabIndex = 8;
            // 
            // m_TextBoxReportRSIPeriod
            // 
            this.m_TextBoxReportRSIPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportRSIPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportRSIPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportRSIPeriod.MaxLength = 4;
            this.m_TextBoxReportRSIPeriod.Name = "m_TextBoxReportRSIPeriod";
            this.m_TextBoxReportRSIPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportRSIPeriod.TabIndex = 4;
            // 
            // m_LabelReportRSIPercentage
            // 
            this.m_LabelReportRSIPercentage.AutoSize = true;
            this.m_LabelReportRSIPercentage.CausesValidation = false;
            this.m_LabelReportRSIPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportRSIPercentage.Location = new System.Drawing.Point(24, 112);
            this.m_LabelReportRSIPercentage.Name = "m_LabelReportRSIPercentage";
            this.m_LabelReportRSIPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportRSIPercentage.TabIndex = 54;
            this.m_LabelReportRSIPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportRSIDataFreq
            // 
            this.m_ComboBoxReportRSIDataFreq.CausesValidation = false;
            this.m_ComboBoxReportRSIDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportRSIDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportRSIDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportRSIDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportRSIDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportRSIDataFreq.Name = "m_ComboBoxReportRSIDataFreq";
            this.m_ComboBoxReportRSIDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportRSIDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxReportRSIFieldType
            // 
            this.m_ComboBoxReportRSIFieldType.CausesValidation = false;
            this.m_ComboBoxReportRSIFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportRSIFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportRSIFieldType.FormattingEnabled = true;
            this.m_ComboBoxReportRSIFieldType.Location = new System.Drawing.Point(384, 64);
            this.m_ComboBoxReportRSIFieldType.Name = "m_ComboBoxReportRSIFieldType";
            this.m_ComboBoxReportRSIFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportRSIFieldType.TabIndex = 7;
            this.m_ComboBoxReportRSIFieldType.Visible = false;
            // 
            // m_LabelReportRSIMovAvgPeriod
            // 
            this.m_LabelReportRSIMovAvgPeriod.AutoSize = true;
            this.m_LabelReportRSIMovAvgPeriod.CausesValidation = false;
            this.m_LabelReportRSIMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportRSIMovAvgPeriod.Location = new System.Drawing.Point(299, 68);
            this.m_LabelReportRSIMovAvgPeriod.Name = "m_LabelReportRSIMovAvgPeriod";
            this.m_LabelReportRSIMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelReportRSIMovAvgPeriod.TabIndex = 52;
            this.m_LabelReportRSIMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // m_LabelReportRSIPeriod
            // 
            this.m_LabelReportRSIPeriod.AutoSize = true;
            this.m_LabelReportRSIPeriod.CausesValidation = false;
            this.m_LabelReportRSIPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportRSIPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportRSIPeriod.Name = "m_LabelReportRSIPeriod";
            this.m_LabelReportRSIPeriod.Size = new System.Drawing.Size(58, 13);
            this.m_LabelReportRSIPeriod.TabIndex = 50;
            this.m_LabelReportRSIPeriod.Text = "RSI Period";
            // 
            // m_LabelReportRSIDataFreq
            // 
            this.m_LabelReportRSIDataFreq.AutoSize = true;
            this.m_LabelReportRSIDataFreq.CausesValidation = false;
            this.m_LabelReportRSIDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportRSIDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportRSIDataFreq.Name = "m_LabelReportRSIDataFreq";
            this.m_LabelReportRSIDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportRSIDataFreq.TabIndex = 48;
            this.m_LabelReportRSIDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportRSIConditions
            // 
            this.m_ComboBoxReportRSIConditions.CausesValidation = false;
            this.m_ComboBoxReportRSIConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportRSIConditions.FormattingEnabled = true;
            this.m_ComboBoxReportRSIConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportRSIConditions.Name = "m_ComboBoxReportRSIConditions";
            this.m_ComboBoxReportRSIConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportRSIConditions.TabIndex = 1;
            this.m_ComboBoxReportRSIConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportRSIConditions_SelectedValueChanged);
            // 
            // m_PanelReportAlligator
            // 
            this.m_PanelReportAlligator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorTypeY);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorTypeX);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboReportAlligatorY);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboReportAlligatorX);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboBoxReportAlligatorOHLC);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboBoxReportAlligatorY);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorY);
            this.m_PanelReportAlligator.Controls.Add(this.m_TextBoxReportAlligatorPercentageZ);
            this.m_PanelReportAlligator.Controls.Add(this.m_TextBoxReportAlligatorPeriodY);
            this.m_PanelReportAlligator.Controls.Add(this.m_TextBoxReportAlligatorPeriodX);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorPercentage);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboBoxReportAlligatorX);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorX);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboBoxReportAlligatorDataFreq);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboBoxReportAlligatorInputY);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboBoxReportAlligatorInputX);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorPeriodY);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorInputY);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorPeriodX);
            this.m_PanelReportAlligator.Controls.Add(this.m_LabelReportAlligatorDataFreq);
            this.m_PanelReportAlligator.Controls.Add(this.label18);
            this.m_PanelReportAlligator.Controls.Add(this.m_ComboBoxReportAlligatorConditions);
            this.m_PanelReportAlligator.Location = new System.Drawing.Point(19, -1);
            this.m_PanelReportAlligator.Name = "m_PanelReportAlligator";
            this.m_PanelReportAlligator.Size = new System.Drawing.Size(86, 50);
            this.m_PanelReportAlligator.TabIndex = 14;
            // 
            // m_LabelReportAlligatorTypeY
            // 
            this.m_LabelReportAlligatorTypeY.AutoSize = true;
            this.m_LabelReportAlligatorTypeY.CausesValidation = false;
            this.m_LabelReportAlligatorTypeY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorTypeY.Location = new System.Drawing.Point(303, 44);
            this.m_LabelReportAlligatorTypeY.Name = "m_LabelReportAlligatorTypeY";
            this.m_LabelReportAlligatorTypeY.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportAlligatorTypeY.TabIndex = 63;
            this.m_LabelReportAlligatorTypeY.Text = "Alligator Y";
            // 
            // m_LabelReportAlligatorTypeX
            // 
            this.m_LabelReportAlligatorTypeX.AutoSize = true;
            this.m_LabelReportAlligatorTypeX.CausesValidation = false;
            this.m_LabelReportAlligatorTypeX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorTypeX.Location = new System.Drawing.Point(24, 69);
            this.m_LabelReportAlligatorTypeX.Name = "m_LabelReportAlligatorTypeX";
            this.m_LabelReportAlligatorTypeX.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportAlligatorTypeX.TabIndex = 62;
            this.m_LabelReportAlligatorTypeX.Text = "Alligator X";
            // 
            // m_ComboReportAlligatorY
            // 
            this.m_ComboReportAlligatorY.CausesValidation = false;
            this.m_ComboReportAlligatorY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboReportAlligatorY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboReportAlligatorY.FormattingEnabled = true;
            this.m_ComboReportAlligatorY.Location = new System.Drawing.Point(363, 40);
            this.m_ComboReportAlligatorY.Name = "m_ComboReportAlligatorY";
            this.m_ComboReportAlligatorY.Size = new System.Drawing.Size(80, 21);
            this.m_ComboReportAlligatorY.TabIndex = 61;
            this.m_ComboReportAlligatorY.SelectedIndexChanged += new System.EventHandler(this.m_ComboReportAlligatorY_SelectedIndexChanged);
            // 
            // m_ComboReportAlligatorX
            // 
            this.m_ComboReportAlligatorX.CausesValidation = false;
            this.m_ComboReportAlligatorX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboReportAlligatorX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboReportAlligatorX.FormattingEnabled = true;
            this.m_ComboReportAlligatorX.Location = new System.Drawing.Point(84, 63);
            this.m_ComboReportAlligatorX.Name = "m_ComboReportAlligatorX";
            this.m_ComboReportAlligatorX.Size = new System.Drawing.Size(80, 21);
            this.m_ComboReportAlligatorX.TabIndex = 60;
            this.m_ComboReportAlligatorX.SelectedIndexChanged += new System.EventHandler(this.m_ComboReportAlligatorX_SelectedIndexChanged);
            // 
            // m_ComboBoxReportAlligatorOHLC
            // 
            this.m_ComboBoxReportAlligatorOHLC.CausesValidation = false;
            this.m_ComboBoxReportAlligatorOHLC.Enabled = false;
            this.m_ComboBoxReportAlligatorOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportAlligatorOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAlligatorOHLC.FormattingEnabled = true;
            this.m_ComboBoxReportAlligatorOHLC.Location = new System.Drawing.Point(84, 86);
            this.m_ComboBoxReportAlligatorOHLC.Name = "m_ComboBoxReportAlligatorOHLC";
            this.m_ComboBoxReportAlligatorOHLC.Size = new System.Drawing.Size(80, 21);
            this.m_ComboBoxReportAlligatorOHLC.TabIndex = 4;
            // 
            // m_ComboBoxReportAlligatorY
            // 
            this.m_ComboBoxReportAlligatorY.CausesValidation = false;
            this.m_ComboBoxReportAlligatorY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAlligatorY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportAlligatorY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAlligatorY.FormattingEnabled = true;
            this.m_ComboBoxReportAlligatorY.Location = new System.Drawing.Point(363, 63);
            this.m_ComboBoxReportAlligatorY.Name = "m_ComboBoxReportAlligatorY";
            this.m_ComboBoxReportAlligatorY.Size = new System.Drawing.Size(80, 21);
            this.m_ComboBoxReportAlligatorY.TabIndex = 5;
            // 
            // m_LabelReportAlligatorY
            // 
            this.m_LabelReportAlligatorY.AutoSize = true;
            this.m_LabelReportAlligatorY.CausesValidation = false;
            this.m_LabelReportAlligatorY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorY.Location = new System.Drawing.Point(298, 65);
            this.m_LabelReportAlligatorY.Name = "m_LabelReportAlligatorY";
            this.m_LabelReportAlligatorY.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportAlligatorY.TabIndex = 56;
            this.m_LabelReportAlligatorY.Text = "Mov.Avg Y";
            // 
            // m_TextBoxReportAlligatorPercentageZ
            // 
            this.m_TextBoxReportAlligatorPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportAlligatorPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportAlligatorPercentageZ.Location = new System.Drawing.Point(384, 109);
            this.m_TextBoxReportAlligatorPercentageZ.MaxLength = 4;
            this.m_TextBoxReportAlligatorPercentageZ.Name = "m_TextBoxReportAlligatorPercentageZ";
            this.m_TextBoxReportAlligatorPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportAlligatorPercentageZ.TabIndex = 10;
            // 
            // m_TextBoxReportAlligatorPeriodY
            // 
            this.m_TextBoxReportAlligatorPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportAlligatorPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportAlligatorPeriodY.Location = new System.Drawing.Point(384, 132);
            this.m_TextBoxReportAlligatorPeriodY.MaxLength = 4;
            this.m_TextBoxReportAlligatorPeriodY.Name = "m_TextBoxReportAlligatorPeriodY";
            this.m_TextBoxReportAlligatorPeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportAlligatorPeriodY.TabIndex = 9;
            // 
            // m_TextBoxReportAlligatorPeriodX
            // 
            this.m_TextBoxReportAlligatorPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportAlligatorPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportAlligatorPeriodX.Location = new System.Drawing.Point(84, 132);
            this.m_TextBoxReportAlligatorPeriodX.MaxLength = 4;
            this.m_TextBoxReportAlligatorPeriodX.Name = "m_TextBoxReportAlligatorPeriodX";
            this.m_TextBoxReportAlligatorPeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportAlligatorPeriodX.TabIndex = 8;
            // 
            // m_LabelReportAlligatorPercentage
            // 
            this.m_LabelReportAlligatorPercentage.AutoSize = true;
            this.m_LabelReportAlligatorPercentage.CausesValidation = false;
            this.m_LabelReportAlligatorPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorPercentage.Location = new System.Drawing.Point(340, 113);
            this.m_LabelReportAlligatorPercentage.Name = "m_LabelReportAlligatorPercentage";
            this.m_LabelReportAlligatorPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportAlligatorPercentage.TabIndex = 54;
            this.m_LabelReportAlligatorPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportAlligatorX
            // 
            this.m_ComboBoxReportAlligatorX.CausesValidation = false;
            this.m_ComboBoxReportAlligatorX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAlligatorX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportAlligatorX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAlligatorX.FormattingEnabled = true;
            this.m_ComboBoxReportAlligatorX.Location = new System.Drawing.Point(84, 87);
            this.m_ComboBoxReportAlligatorX.Name = "m_ComboBoxReportAlligatorX";
            this.m_ComboBoxReportAlligatorX.Size = new System.Drawing.Size(80, 21);
            this.m_ComboBoxReportAlligatorX.TabIndex = 4;
            this.m_ComboBoxReportAlligatorX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportAlligatorX_SelectedValueChanged);
            // 
            // m_LabelReportAlligatorX
            // 
            this.m_LabelReportAlligatorX.AutoSize = true;
            this.m_LabelReportAlligatorX.CausesValidation = false;
            this.m_LabelReportAlligatorX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorX.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportAlligatorX.Name = "m_LabelReportAlligatorX";
            this.m_LabelReportAlligatorX.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportAlligatorX.TabIndex = 53;
            this.m_LabelReportAlligatorX.Text = "Mov.Avg X";
            // 
            // m_ComboBoxReportAlligatorDataFreq
            // 
            this.m_ComboBoxReportAlligatorDataFreq.CausesValidation = false;
            this.m_ComboBoxReportAlligatorDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAlligatorDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportAlligatorDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAlligatorDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportAlligatorDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportAlligatorDataFreq.Name = "m_ComboBoxReportAlligatorDataFreq";
            this.m_ComboBoxReportAlligatorDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportAlligatorDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxReportAlligatorInputY
            // 
            this.m_ComboBoxReportAlligatorInputY.CausesValidation = false;
            this.m_ComboBoxReportAlligatorInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAlligatorInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAlligatorInputY.FormattingEnabled = true;
            this.m_ComboBoxReportAlligatorInputY.Location = new System.Drawing.Point(383, 86);
            this.m_ComboBoxReportAlligatorInputY.Name = "m_ComboBoxReportAlligatorInputY";
            this.m_ComboBoxReportAlligatorInputY.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportAlligatorInputY.TabIndex = 7;
            // 
            // m_ComboBoxReportAlligatorInputX
            // 
            this.m_ComboBoxReportAlligatorInputX.CausesValidation = false;
            this.m_ComboBoxReportAlligatorInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAlligatorInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAlligatorInputX.FormattingEnabled = true;
            this.m_ComboBoxReportAlligatorInputX.Location = new System.Drawing.Point(84, 110);
            this.m_ComboBoxReportAlligatorInputX.Name = "m_ComboBoxReportAlligatorInputX";
            this.m_ComboBoxReportAlligatorInputX.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportAlligatorInputX.TabIndex = 6;
            this.m_ComboBoxReportAlligatorInputX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportAlligatorInputX_SelectedValueChanged);
            // 
            // m_LabelReportAlligatorPeriodY
            // 
            this.m_LabelReportAlligatorPeriodY.AutoSize = true;
            this.m_LabelReportAlligatorPeriodY.CausesValidation = false;
            this.m_LabelReportAlligatorPeriodY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorPeriodY.Location = new System.Drawing.Point(318, 136);
            this.m_LabelReportAlligatorPeriodY.Name = "m_LabelReportAlligatorPeriodY";
            this.m_LabelReportAlligatorPeriodY.Size = new System.Drawing.Size(47, 13);
            this.m_LabelReportAlligatorPeriodY.TabIndex = 52;
            this.m_LabelReportAlligatorPeriodY.Text = "Period Y";
            // 
            // m_LabelReportAlligatorInputY
            // 
            this.m_LabelReportAlligatorInputY.AutoSize = true;
            this.m_LabelReportAlligatorInputY.CausesValidation = false;
            this.m_LabelReportAlligatorInputY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorInputY.Location = new System.Drawing.Point(324, 90);
            this.m_LabelReportAlligatorInputY.Name = "m_LabelReportAlligatorInputY";
            this.m_LabelReportAlligatorInputY.Size = new System.Drawing.Size(41, 13);
            this.m_LabelReportAlligatorInputY.TabIndex = 51;
            this.m_LabelReportAlligatorInputY.Text = "Input Y";
            // 
            // m_LabelReportAlligatorPeriodX
            // 
            this.m_LabelReportAlligatorPeriodX.AutoSize = true;
            this.m_LabelReportAlligatorPeriodX.CausesValidation = false;
            this.m_LabelReportAlligatorPeriodX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorPeriodX.Location = new System.Drawing.Point(24, 136);
            this.m_LabelReportAlligatorPeriodX.Name = "m_LabelReportAlligatorPeriodX";
            this.m_LabelReportAlligatorPeriodX.Size = new System.Drawing.Size(47, 13);
            this.m_LabelReportAlligatorPeriodX.TabIndex = 50;
            this.m_LabelReportAlligatorPeriodX.Text = "Period X";
            // 
            // m_LabelReportAlligatorDataFreq
            // 
            this.m_LabelReportAlligatorDataFreq.AutoSize = true;
            this.m_LabelReportAlligatorDataFreq.CausesValidation = false;
            this.m_LabelReportAlligatorDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAlligatorDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportAlligatorDataFreq.Name = "m_LabelReportAlligatorDataFreq";
            this.m_LabelReportAlligatorDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportAlligatorDataFreq.TabIndex = 48;
            this.m_LabelReportAlligatorDataFreq.Text = "Data Freq";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.CausesValidation = false;
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(24, 113);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 13);
            this.label18.TabIndex = 49;
            this.label18.Text = "Input X";
            // 
            // m_ComboBoxReportAlligatorConditions
            // 
            this.m_ComboBoxReportAlligatorConditions.CausesValidation = false;
            this.m_ComboBoxReportAlligatorConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAlligatorConditions.FormattingEnabled = true;
            this.m_ComboBoxReportAlligatorConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportAlligatorConditions.Name = "m_ComboBoxReportAlligatorConditions";
            this.m_ComboBoxReportAlligatorConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportAlligatorConditions.TabIndex = 1;
            this.m_ComboBoxReportAlligatorConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportAlligatorConditions_SelectedValueChanged);
            // 
            // m_PanelReportAROON
            // 
            this.m_PanelReportAROON.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportAROON.Controls.Add(this.m_TextBoxReportAROONValue);
            this.m_PanelReportAROON.Controls.Add(this.m_LabelReportAROONValue);
            this.m_PanelReportAROON.Controls.Add(this.m_ComboBoxReportAROONMovAvg);
            this.m_PanelReportAROON.Controls.Add(this.m_LabelReportAROONMovAvg);
            this.m_PanelReportAROON.Controls.Add(this.m_TextBoxReportAROONPercentageZ);
            this.m_PanelReportAROON.Controls.Add(this.m_TextBoxReportAROONMovAvgPeriod);
            this.m_PanelReportAROON.Controls.Add(this.m_TextBoxReportAROONPeriod);
            this.m_PanelReportAROON.Controls.Add(this.m_LabelReportAROONPercentage);
            this.m_PanelReportAROON.Controls.Add(this.m_ComboBoxReportAROONDataFreq);
            this.m_PanelReportAROON.Controls.Add(this.m_LabelReportAROONMovAvgPeriod);
            this.m_PanelReportAROON.Controls.Add(this.label15);
            this.m_PanelReportAROON.Controls.Add(this.m_LabelReportAROONDataFreq);
            this.m_PanelReportAROON.Controls.Add(this.m_ComboBoxReportAROONConditions);
            this.m_PanelReportAROON.Location = new System.Drawing.Point(2, 93);
            this.m_PanelReportAROON.Name = "m_PanelReportAROON";
            this.m_PanelReportAROON.Size = new System.Drawing.Size(33, 40);
            this.m_PanelReportAROON.TabIndex = 15;
            // 
            // m_TextBoxReportAROONValue
            // 
            this.m_TextBoxReportAROONValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportAROONValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportAROONValue.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxReportAROONValue.MaxLength = 4;
            this.m_TextBoxReportAROONValue.Name = "m_TextBoxReportAROONValue";
            this.m_TextBoxReportAROONValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportAROONValue.TabIndex = 5;
            // 
            // m_LabelReportAROONValue
            // 
            this.m_LabelReportAROONValue.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportAROONValue.Name = "m_LabelReportAROONValue";
            this.m_LabelReportAROONValue.Size = new System.Drawing.Size(66, 13);
            this.m_LabelReportAROONValue.TabIndex = 75;
            this.m_LabelReportAROONValue.Text = "Value";
            // 
            // m_ComboBoxReportAROONMovAvg
            // 
            this.m_ComboBoxReportAROONMovAvg.CausesValidation = false;
            this.m_ComboBoxReportAROONMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAROONMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportAROONMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAROONMovAvg.FormattingEnabled = true;
            this.m_ComboBoxReportAROONMovAvg.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxReportAROONMovAvg.Name = "m_ComboBoxReportAROONMovAvg";
            this.m_ComboBoxReportAROONMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportAROONMovAvg.TabIndex = 6;
            // 
            // m_LabelReportAROONMovAvg
            // 
            this.m_LabelReportAROONMovAvg.AutoSize = true;
            this.m_LabelReportAROONMovAvg.CausesValidation = false;
            this.m_LabelReportAROONMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAROONMovAvg.Location = new System.Drawing.Point(241, 42);
            this.m_LabelReportAROONMovAvg.Name = "m_LabelReportAROONMovAvg";
            this.m_LabelReportAROONMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportAROONMovAvg.TabIndex = 56;
            this.m_LabelReportAROONMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxReportAROONPercentageZ
            // 
            this.m_TextBoxReportAROONPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportAROONPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportAROONPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxReportAROONPercentageZ.MaxLength = 4;
            this.m_TextBoxReportAROONPercentageZ.Name = "m_TextBoxReportAROONPercentageZ";
            this.m_TextBoxReportAROONPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportAROONPercentageZ.TabIndex = 9;
            // 
            // m_TextBoxReportAROONMovAvgPeriod
            // 
            this.m_TextBoxReportAROONMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportAROONMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportAROONMovAvgPeriod.Location = new System.Drawing.Point(384, 64);
            this.m_TextBoxReportAROONMovAvgPeriod.MaxLength = 4;
            this.m_TextBoxReportAROONMovAvgPeriod.Name = "m_TextBoxReportAROONMovAvgPeriod";
            this.m_TextBoxReportAROONMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportAROONMovAvgPeriod.TabIndex = 8;
            // 
            // m_TextBoxReportAROONPeriod
            // 
            this.m_TextBoxReportAROONPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportAROONPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportAROONPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportAROONPeriod.MaxLength = 4;
            this.m_TextBoxReportAROONPeriod.Name = "m_TextBoxReportAROONPeriod";
            this.m_TextBoxReportAROONPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportAROONPeriod.TabIndex = 4;
            // 
            // m_LabelReportAROONPercentage
            // 
            this.m_LabelReportAROONPercentage.AutoSize = true;
            this.m_LabelReportAROONPercentage.CausesValidation = false;
            this.m_LabelReportAROONPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAROONPercentage.Location = new System.Drawing.Point(24, 112);
            this.m_LabelReportAROONPercentage.Name = "m_LabelReportAROONPercentage";
            this.m_LabelReportAROONPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportAROONPercentage.TabIndex = 54;
            this.m_LabelReportAROONPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportAROONDataFreq
            // 
            this.m_ComboBoxReportAROONDataFreq.CausesValidation = false;
            this.m_ComboBoxReportAROONDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAROONDataFreq.DropDownWidth = 143;
            this.m_ComboBoxReportAROONDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportAROONDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportAROONDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportAROONDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportAROONDataFreq.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.m_ComboBoxReportAROONDataFreq.Name = "m_ComboBoxReportAROONDataFreq";
            this.m_ComboBoxReportAROONDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportAROONDataFreq.TabIndex = 2;
            // 
            // m_LabelReportAROONMovAvgPeriod
            // 
            this.m_LabelReportAROONMovAvgPeriod.AutoSize = true;
            this.m_LabelReportAROONMovAvgPeriod.CausesValidation = false;
            this.m_LabelReportAROONMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAROONMovAvgPeriod.Location = new System.Drawing.Point(299, 68);
            this.m_LabelReportAROONMovAvgPeriod.Name = "m_LabelReportAROONMovAvgPeriod";
            this.m_LabelReportAROONMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelReportAROONMovAvgPeriod.TabIndex = 52;
            this.m_LabelReportAROONMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.CausesValidation = false;
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(20, 67);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 13);
            this.label15.TabIndex = 50;
            this.label15.Text = " ARN Period";
            // 
            // m_LabelReportAROONDataFreq
            // 
            this.m_LabelReportAROONDataFreq.AutoSize = true;
            this.m_LabelReportAROONDataFreq.CausesValidation = false;
            this.m_LabelReportAROONDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportAROONDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportAROONDataFreq.Name = "m_LabelReportAROONDataFreq";
            this.m_LabelReportAROONDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportAROONDataFreq.TabIndex = 48;
            this.m_LabelReportAROONDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportAROONConditions
            // 
            this.m_ComboBoxReportAROONConditions.CausesValidation = false;
            this.m_ComboBoxReportAROONConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportAROONConditions.FormattingEnabled = true;
            this.m_ComboBoxReportAROONConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportAROONConditions.Name = "m_ComboBoxReportAROONConditions";
            this.m_ComboBoxReportAROONConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportAROONConditions.TabIndex = 1;
            this.m_ComboBoxReportAROONConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportAROONConditions_SelectedValueChanged);
            // 
            // m_panelReportATR
            // 
            this.m_panelReportATR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelReportATR.Controls.Add(this.m_comboBoxReportATRMovAvg);
            this.m_panelReportATR.Controls.Add(this.m_labelReportATRMovAvg);
            this.m_panelReportATR.Controls.Add(this.m_TextBoxReportATRZPercent);
            this.m_panelReportATR.Controls.Add(this.m_TextBoxReportATRMovAvgPeriod);
            this.m_panelReportATR.Controls.Add(this.m_TextBoxReportATRPeriod);
            this.m_panelReportATR.Controls.Add(this.m_labelReportZPercent);
            this.m_panelReportATR.Controls.Add(this.m_comboBoxReportATRFreq);
        }
        #endregion
    }
}
