/*
 * Sets the position, size, font, tab order and caption of controls on the indicator report panels,
 * puts those controls into their panels, and connects their change handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;

namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder
    {
        /// <summary>
        /// Every control used here must already be created before this runs, because it only sets
        /// properties on existing fields.
        /// </summary>
        private void InitializeComponentPart11()
        {
            m_ComboBoxApplyOn.Location = new System.Drawing.Point(300, 41);
            m_ComboBoxApplyOn.Name = "m_ComboBoxApplyOn";
            m_ComboBoxApplyOn.Size = new System.Drawing.Size(143, 21);
            m_ComboBoxApplyOn.TabIndex = 3;
            m_ComboBoxApplyOn.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxApplyOn_SelectedIndexChanged);
            // 
            // m_LabelApplyOn
            // 
            this.m_LabelApplyOn.AutoSize = true;
            this.m_LabelApplyOn.CausesValidation = false;
            this.m_LabelApplyOn.ForeColor = System.Drawing.Color.White;
            this.m_LabelApplyOn.Location = new System.Drawing.Point(245, 49);
            this.m_LabelApplyOn.Name = "m_LabelApplyOn";
            this.m_LabelApplyOn.Size = new System.Drawing.Size(50, 13);
            this.m_LabelApplyOn.TabIndex = 69;
            this.m_LabelApplyOn.Text = "Apply On";
            // 
            // m_ComboBoxReportMovAvgDataFreq
            // 
            this.m_ComboBoxReportMovAvgDataFreq.CausesValidation = false;
            this.m_ComboBoxReportMovAvgDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMovAvgDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportMovAvgDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMovAvgDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportMovAvgDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportMovAvgDataFreq.Name = "m_ComboBoxReportMovAvgDataFreq";
            this.m_ComboBoxReportMovAvgDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportMovAvgDataFreq.TabIndex = 2;
            // 
            // m_LabelReportMovAvgDataFreq
            // 
            this.m_LabelReportMovAvgDataFreq.AutoSize = true;
            this.m_LabelReportMovAvgDataFreq.CausesValidation = false;
            this.m_LabelReportMovAvgDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportMovAvgDataFreq.Name = "m_LabelReportMovAvgDataFreq";
            this.m_LabelReportMovAvgDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportMovAvgDataFreq.TabIndex = 68;
            this.m_LabelReportMovAvgDataFreq.Text = "Data Freq";
            // 
            // m_TextBoxReportMovAvgPercentageZ
            // 
            this.m_TextBoxReportMovAvgPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportMovAvgPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportMovAvgPercentageZ.Location = new System.Drawing.Point(84, 131);
            this.m_TextBoxReportMovAvgPercentageZ.MaxLength = 4;
            this.m_TextBoxReportMovAvgPercentageZ.Name = "m_TextBoxReportMovAvgPercentageZ";
            this.m_TextBoxReportMovAvgPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportMovAvgPercentageZ.TabIndex = 10;
            // 
            // m_LabelReportMovAvgPercentage
            // 
            this.m_LabelReportMovAvgPercentage.AutoSize = true;
            this.m_LabelReportMovAvgPercentage.CausesValidation = false;
            this.m_LabelReportMovAvgPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgPercentage.Location = new System.Drawing.Point(24, 135);
            this.m_LabelReportMovAvgPercentage.Name = "m_LabelReportMovAvgPercentage";
            this.m_LabelReportMovAvgPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportMovAvgPercentage.TabIndex = 58;
            this.m_LabelReportMovAvgPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportMovAvgOHLC
            // 
            this.m_ComboBoxReportMovAvgOHLC.CausesValidation = false;
            this.m_ComboBoxReportMovAvgOHLC.Enabled = false;
            this.m_ComboBoxReportMovAvgOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportMovAvgOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMovAvgOHLC.FormattingEnabled = true;
            this.m_ComboBoxReportMovAvgOHLC.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxReportMovAvgOHLC.Name = "m_ComboBoxReportMovAvgOHLC";
            this.m_ComboBoxReportMovAvgOHLC.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportMovAvgOHLC.TabIndex = 4;
            // 
            // m_ComboBoxReportMovAvgY
            // 
            this.m_ComboBoxReportMovAvgY.CausesValidation = false;
            this.m_ComboBoxReportMovAvgY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMovAvgY.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportMovAvgY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMovAvgY.FormattingEnabled = true;
            this.m_ComboBoxReportMovAvgY.Location = new System.Drawing.Point(300, 64);
            this.m_ComboBoxReportMovAvgY.Name = "m_ComboBoxReportMovAvgY";
            this.m_ComboBoxReportMovAvgY.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportMovAvgY.TabIndex = 5;
            this.m_ComboBoxReportMovAvgY.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportMovAvgY_SelectedValueChanged);
            // 
            // m_LabelReportMovAvgY
            // 
            this.m_LabelReportMovAvgY.AutoSize = true;
            this.m_LabelReportMovAvgY.CausesValidation = false;
            this.m_LabelReportMovAvgY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgY.Location = new System.Drawing.Point(237, 70);
            this.m_LabelReportMovAvgY.Name = "m_LabelReportMovAvgY";
            this.m_LabelReportMovAvgY.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportMovAvgY.TabIndex = 56;
            this.m_LabelReportMovAvgY.Text = "Mov.Avg Y";
            // 
            // m_TextBoxReportMovAvgPeriodY
            // 
            this.m_TextBoxReportMovAvgPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportMovAvgPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportMovAvgPeriodY.Location = new System.Drawing.Point(301, 111);
            this.m_TextBoxReportMovAvgPeriodY.MaxLength = 4;
            this.m_TextBoxReportMovAvgPeriodY.Name = "m_TextBoxReportMovAvgPeriodY";
            this.m_TextBoxReportMovAvgPeriodY.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportMovAvgPeriodY.TabIndex = 9;
            // 
            // m_TextBoxReportMovAvgPeriodX
            // 
            this.m_TextBoxReportMovAvgPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportMovAvgPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportMovAvgPeriodX.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportMovAvgPeriodX.MaxLength = 4;
            this.m_TextBoxReportMovAvgPeriodX.Name = "m_TextBoxReportMovAvgPeriodX";
            this.m_TextBoxReportMovAvgPeriodX.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportMovAvgPeriodX.TabIndex = 8;
            // 
            // m_ComboBoxReportMovAvgX
            // 
            this.m_ComboBoxReportMovAvgX.CausesValidation = false;
            this.m_ComboBoxReportMovAvgX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMovAvgX.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportMovAvgX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMovAvgX.FormattingEnabled = true;
            this.m_ComboBoxReportMovAvgX.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxReportMovAvgX.Name = "m_ComboBoxReportMovAvgX";
            this.m_ComboBoxReportMovAvgX.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportMovAvgX.TabIndex = 3;
            this.m_ComboBoxReportMovAvgX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportMovAvgX_SelectedValueChanged);
            // 
            // m_LabelReportMovAvgX
            // 
            this.m_LabelReportMovAvgX.AutoSize = true;
            this.m_LabelReportMovAvgX.CausesValidation = false;
            this.m_LabelReportMovAvgX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgX.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportMovAvgX.Name = "m_LabelReportMovAvgX";
            this.m_LabelReportMovAvgX.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportMovAvgX.TabIndex = 53;
            this.m_LabelReportMovAvgX.Text = "Mov.Avg X";
            // 
            // m_ComboBoxReportMovAvgInputY
            // 
            this.m_ComboBoxReportMovAvgInputY.CausesValidation = false;
            this.m_ComboBoxReportMovAvgInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMovAvgInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMovAvgInputY.FormattingEnabled = true;
            this.m_ComboBoxReportMovAvgInputY.Location = new System.Drawing.Point(301, 87);
            this.m_ComboBoxReportMovAvgInputY.Name = "m_ComboBoxReportMovAvgInputY";
            this.m_ComboBoxReportMovAvgInputY.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportMovAvgInputY.TabIndex = 7;
            // 
            // m_ComboBoxReportMovAvgInputX
            // 
            this.m_ComboBoxReportMovAvgInputX.CausesValidation = false;
            this.m_ComboBoxReportMovAvgInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMovAvgInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportMovAvgInputX.FormattingEnabled = true;
            this.m_ComboBoxReportMovAvgInputX.Location = new System.Drawing.Point(84, 86);
            this.m_ComboBoxReportMovAvgInputX.Name = "m_ComboBoxReportMovAvgInputX";
            this.m_ComboBoxReportMovAvgInputX.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportMovAvgInputX.TabIndex = 6;
            this.m_ComboBoxReportMovAvgInputX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportMovAvgInputX_SelectedValueChanged);
            // 
            // m_LabelReportMovAvgPeriodY
            // 
            this.m_LabelReportMovAvgPeriodY.AutoSize = true;
            this.m_LabelReportMovAvgPeriodY.CausesValidation = false;
            this.m_LabelReportMovAvgPeriodY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgPeriodY.Location = new System.Drawing.Point(248, 113);
            this.m_LabelReportMovAvgPeriodY.Name = "m_LabelReportMovAvgPeriodY";
            this.m_LabelReportMovAvgPeriodY.Size = new System.Drawing.Size(47, 13);
            this.m_LabelReportMovAvgPeriodY.TabIndex = 52;
            this.m_LabelReportMovAvgPeriodY.Text = "Period Y";
            // 
            // m_LabelReportMovAvgInputY
            // 
            this.m_LabelReportMovAvgInputY.AutoSize = true;
            this.m_LabelReportMovAvgInputY.CausesValidation = false;
            this.m_LabelReportMovAvgInputY.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgInputY.Location = new System.Drawing.Point(254, 96);
            this.m_LabelReportMovAvgInputY.Name = "m_LabelReportMovAvgInputY";
            this.m_LabelReportMovAvgInputY.Size = new System.Drawing.Size(41, 13);
            this.m_LabelReportMovAvgInputY.TabIndex = 51;
            this.m_LabelReportMovAvgInputY.Text = "Input Y";
            // 
            // m_LabelReportMovAvgPeriodX
            // 
            this.m_LabelReportMovAvgPeriodX.AutoSize = true;
            this.m_LabelReportMovAvgPeriodX.CausesValidation = false;
            this.m_LabelReportMovAvgPeriodX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgPeriodX.Location = new System.Drawing.Point(24, 113);
            this.m_LabelReportMovAvgPeriodX.Name = "m_LabelReportMovAvgPeriodX";
            this.m_LabelReportMovAvgPeriodX.Size = new System.Drawing.Size(47, 13);
            this.m_LabelReportMovAvgPeriodX.TabIndex = 50;
            this.m_LabelReportMovAvgPeriodX.Text = "Period X";
            // 
            // m_LabelReportMovAvgInputX
            // 
            this.m_LabelReportMovAvgInputX.AutoSize = true;
            this.m_LabelReportMovAvgInputX.CausesValidation = false;
            this.m_LabelReportMovAvgInputX.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportMovAvgInputX.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportMovAvgInputX.Name = "m_LabelReportMovAvgInputX";
            this.m_LabelReportMovAvgInputX.Size = new System.Drawing.Size(41, 13);
            this.m_LabelReportMovAvgInputX.TabIndex = 49;
            this.m_LabelReportMovAvgInputX.Text = "Input X";
            // 
            // m_ComboBoxReportMovAvgConditions
            // 
            this.m_ComboBoxReportMovAvgConditions.CausesValidation = false;
            this.m_ComboBoxReportMovAvgConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportMovAvgConditions.FormattingEnabled = true;
            this.m_ComboBoxReportMovAvgConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportMovAvgConditions.Name = "m_ComboBoxReportMovAvgConditions";
            this.m_ComboBoxReportMovAvgConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportMovAvgConditions.TabIndex = 1;
            this.m_ComboBoxReportMovAvgConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportMovAvgConditions_SelectedValueChanged);
            // 
            // m_PanelReportCMF
            // 
            this.m_PanelReportCMF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportCMF.Controls.Add(this.m_ComboBoxReportCMFMovAvg);
            this.m_PanelReportCMF.Controls.Add(this.m_LabelReportCMFMovAvg);
            this.m_PanelReportCMF.Controls.Add(this.m_TextBoxReportCMFPercentageZ);
            this.m_PanelReportCMF.Controls.Add(this.m_TextBoxReportCMFMovAvgPeriod);
            this.m_PanelReportCMF.Controls.Add(this.m_TextBoxReportCMFPeriod);
            this.m_PanelReportCMF.Controls.Add(this.m_LabelReportCMFPercentage);
            this.m_PanelReportCMF.Controls.Add(this.m_ComboBoxReportCMFDataFreq);
            this.m_PanelReportCMF.Controls.Add(this.comboBox10);
            this.m_PanelReportCMF.Controls.Add(this.m_LabelReportCMFMovAvgPeriod);
            this.m_PanelReportCMF.Controls.Add(this.m_LabelReportCMFPeriod);
            this.m_PanelReportCMF.Controls.Add(this.m_LabelReportCMFDataFreq);
            this.m_PanelReportCMF.Controls.Add(this.m_ComboBoxReportCMFConditions);
            this.m_PanelReportCMF.Location = new System.Drawing.Point(137, 109);
            this.m_PanelReportCMF.Name = "m_PanelReportCMF";
            this.m_PanelReportCMF.Size = new System.Drawing.Size(166, 177);
            this.m_PanelReportCMF.TabIndex = 65;
            // 
            // m_ComboBoxReportCMFMovAvg
            // 
            this.m_ComboBoxReportCMFMovAvg.CausesValidation = false;
            this.m_ComboBoxReportCMFMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportCMFMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportCMFMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportCMFMovAvg.FormattingEnabled = true;
            this.m_ComboBoxReportCMFMovAvg.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxReportCMFMovAvg.Name = "m_ComboBoxReportCMFMovAvg";
            this.m_ComboBoxReportCMFMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportCMFMovAvg.TabIndex = 6;
            // 
            // m_LabelReportCMFMovAvg
            // 
            this.m_LabelReportCMFMovAvg.AutoSize = true;
            this.m_LabelReportCMFMovAvg.CausesValidation = false;
            this.m_LabelReportCMFMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCMFMovAvg.Location = new System.Drawing.Point(241, 42);
            this.m_LabelReportCMFMovAvg.Name = "m_LabelReportCMFMovAvg";
            this.m_LabelReportCMFMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportCMFMovAvg.TabIndex = 56;
            this.m_LabelReportCMFMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxReportCMFPercentageZ
            // 
            this.m_TextBoxReportCMFPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCMFPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCMFPercentageZ.Location = new System.Drawing.Point(84, 85);
            this.m_TextBoxReportCMFPercentageZ.MaxLength = 4;
            this.m_TextBoxReportCMFPercentageZ.Name = "m_TextBoxReportCMFPercentageZ";
            this.m_TextBoxReportCMFPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCMFPercentageZ.TabIndex = 9;
            // 
            // m_TextBoxReportCMFMovAvgPeriod
            // 
            this.m_TextBoxReportCMFMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCMFMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCMFMovAvgPeriod.Location = new System.Drawing.Point(384, 64);
            this.m_TextBoxReportCMFMovAvgPeriod.MaxLength = 4;
            this.m_TextBoxReportCMFMovAvgPeriod.Name = "m_TextBoxReportCMFMovAvgPeriod";
            this.m_TextBoxReportCMFMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCMFMovAvgPeriod.TabIndex = 8;
            // 
            // m_TextBoxReportCMFPeriod
            // 
            this.m_TextBoxReportCMFPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportCMFPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportCMFPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportCMFPeriod.MaxLength = 4;
            this.m_TextBoxReportCMFPeriod.Name = "m_TextBoxReportCMFPeriod";
            this.m_TextBoxReportCMFPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportCMFPeriod.TabIndex = 4;
            // 
            // m_LabelReportCMFPercentage
            // 
            this.m_LabelReportCMFPercentage.AutoSize = true;
            this.m_LabelReportCMFPercentage.CausesValidation = false;
            this.m_LabelReportCMFPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCMFPercentage.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportCMFPercentage.Name = "m_LabelReportCMFPercentage";
            this.m_LabelReportCMFPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportCMFPercentage.TabIndex = 54;
            this.m_LabelReportCMFPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportCMFDataFreq
            // 
            this.m_ComboBoxReportCMFDataFreq.CausesValidation = false;
            this.m_ComboBoxReportCMFDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportCMFDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportCMFDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportCMFDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportCMFDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportCMFDataFreq.Name = "m_ComboBoxReportCMFDataFreq";
            this.m_ComboBoxReportCMFDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportCMFDataFreq.TabIndex = 2;
            // 
            // comboBox10
            // 
            this.comboBox10.CausesValidation = false;
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Location = new System.Drawing.Point(384, 64);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(59, 21);
            this.comboBox10.TabIndex = 7;
            this.comboBox10.Visible = false;
            // 
            // m_LabelReportCMFMovAvgPeriod
            // 
            this.m_LabelReportCMFMovAvgPeriod.AutoSize = true;
            this.m_LabelReportCMFMovAvgPeriod.CausesValidation = false;
            this.m_LabelReportCMFMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCMFMovAvgPeriod.Location = new System.Drawing.Point(299, 68);
            this.m_LabelReportCMFMovAvgPeriod.Name = "m_LabelReportCMFMovAvgPeriod";
            this.m_LabelReportCMFMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelReportCMFMovAvgPeriod.TabIndex = 52;
            this.m_LabelReportCMFMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // m_LabelReportCMFPeriod
            // 
            this.m_LabelReportCMFPeriod.AutoSize = true;
            this.m_LabelReportCMFPeriod.CausesValidation = false;
            this.m_LabelReportCMFPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCMFPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportCMFPeriod.Name = "m_LabelReportCMFPeriod";
            this.m_LabelReportCMFPeriod.Size = new System.Drawing.Size(62, 13);
            this.m_LabelReportCMFPeriod.TabIndex = 50;
            this.m_LabelReportCMFPeriod.Text = "CMF Period";
            // 
            // m_LabelReportCMFDataFreq
            // 
            this.m_LabelReportCMFDataFreq.AutoSize = true;
            this.m_LabelReportCMFDataFreq.CausesValidation = false;
            this.m_LabelReportCMFDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportCMFDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportCMFDataFreq.Name = "m_LabelReportCMFDataFreq";
            this.m_LabelReportCMFDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportCMFDataFreq.TabIndex = 48;
            this.m_LabelReportCMFDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportCMFConditions
            // 
            this.m_ComboBoxReportCMFConditions.CausesValidation = false;
            this.m_ComboBoxReportCMFConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportCMFConditions.FormattingEnabled = true;
            this.m_ComboBoxReportCMFConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportCMFConditions.Name = "m_ComboBoxReportCMFConditions";
            this.m_ComboBoxReportCMFConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportCMFConditions.TabIndex = 1;
            this.m_ComboBoxReportCMFConditions.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxReportCMFConditions_SelectedIndexChanged);
            // 
            // m_PanelReportBollinger
            // 
            this.m_PanelReportBollinger.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportBollinger.Controls.Add(this.m_CheckBoxBollingerExactDate);
            this.m_PanelReportBollinger.Controls.Add(this.m_ComboBoxReportBollingerOHLC);
            this.m_PanelReportBollinger.Controls.Add(this.m_LabelReportBolOHLCInput);
            this.m_PanelReportBollinger.Controls.Add(this.m_TextBoxReportBollingerStdDev);
            this.m_PanelReportBollinger.Controls.Add(this.m_LabelReportBolStdDev);
            this.m_PanelReportBollinger.Controls.Add(this.m_TextBoxReportBollingerPercentageZ);
            this.m_PanelReportBollinger.Controls.Add(this.m_TextBoxReportBollingerPeriod);
            this.m_PanelReportBollinger.Controls.Add(this.m_LabelReportBolPercentageZ);
            this.m_PanelReportBollinger.Controls.Add(this.m_ComboBoxReportBollingerDataFreq);
            this.m_PanelReportBollinger.Controls.Add(this.m_ComboBoxReportBollingerInput);
            this.m_PanelReportBollinger.Controls.Add(this.m_LabelReportBolPeriod);
            this.m_PanelReportBollinger.Controls.Add(this.label25);
            this.m_PanelReportBollinger.Controls.Add(this.m_LabelReportBolInput);
            this.m_PanelReportBollinger.Controls.Add(this.m_ComboBoxReportBollingerConditions);
            this.m_PanelReportBollinger.Location = new System.Drawing.Point(155, 96);
            this.m_PanelReportBollinger.Name = "m_PanelReportBollinger";
            this.m_PanelReportBollinger.Size = new System.Drawing.Size(39, 32);
            this.m_PanelReportBollinger.TabIndex = 9;
            // 
            // m_CheckBoxBollingerExactDate
            // 
            this.m_CheckBoxBollingerExactDate.AutoSize = true;
            this.m_CheckBoxBollingerExactDate.Location = new System.Drawing.Point(327, 89);
            this.m_CheckBoxBollingerExactDate.Name = "m_CheckBoxBollingerExactDate";
            this.m_CheckBoxBollingerExactDate.Size = new System.Drawing.Size(116, 17);
            this.m_CheckBoxBollingerExactDate.TabIndex = 58;
            this.m_CheckBoxBollingerExactDate.Text = "On Forming Candle";
            this.m_CheckBoxBollingerExactDate.UseVisualStyleBackColor = true;
            this.m_CheckBoxBollingerExactDate.CheckedChanged += new System.EventHandler(this.m_CheckBoxBollingerExactDate_CheckedChanged);
            // 
            // m_ComboBoxReportBollingerOHLC
            // 
            this.m_ComboBoxReportBollingerOHLC.CausesValidation = false;
            this.m_ComboBoxReportBollingerOHLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportBollingerOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportBollingerOHLC.FormattingEnabled = true;
            this.m_ComboBoxReportBollingerOHLC.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxReportBollingerOHLC.Name = "m_ComboBoxReportBollingerOHLC";
            this.m_ComboBoxReportBollingerOHLC.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportBollingerOHLC.TabIndex = 4;
            // 
            // m_LabelReportBolOHLCInput
            // 
            this.m_LabelReportBolOHLCInput.AutoSize = true;
            this.m_LabelReportBolOHLCInput.CausesValidation = false;
            this.m_LabelReportBolOHLCInput.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportBolOHLCInput.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportBolOHLCInput.Name = "m_LabelReportBolOHLCInput";
            this.m_LabelReportBolOHLCInput.Size = new System.Drawing.Size(36, 13);
            this.m_LabelReportBolOHLCInput.TabIndex = 57;
            this.m_LabelReportBolOHLCInput.Text = "OHLC";
            // 
            // m_TextBoxReportBollingerStdDev
            // 
            this.m_TextBoxReportBollingerStdDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportBollingerStdDev.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportBollingerStdDev.Location = new System.Drawing.Point(383, 65);
            this.m_TextBoxReportBollingerStdDev.MaxLength = 4;
            this.m_TextBoxReportBollingerStdDev.Name = "m_TextBoxReportBollingerStdDev";
            this.m_TextBoxReportBollingerStdDev.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportBollingerStdDev.TabIndex = 7;
            // 
            // m_LabelReportBolStdDev
            // 
            this.m_LabelReportBolStdDev.AutoSize = true;
            this.m_LabelReportBolStdDev.CausesValidation = false;
            this.m_LabelReportBolStdDev.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportBolStdDev.Location = new System.Drawing.Point(324, 69);
            this.m_LabelReportBolStdDev.Name = "m_LabelReportBolStdDev";
            this.m_LabelReportBolStdDev.Size = new System.Drawing.Size(49, 13);
            this.m_LabelReportBolStdDev.TabIndex = 55;
            this.m_LabelReportBolStdDev.Text = "Std. Dev";
            // 
            // m_TextBoxReportBollingerPercentageZ
            // 
            this.m_TextBoxReportBollingerPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportBollingerPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportBollingerPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxReportBollingerPercentageZ.MaxLength = 4;
            this.m_TextBoxReportBollingerPercentageZ.Name = "m_TextBoxReportBollingerPercentageZ";
            this.m_TextBoxReportBollingerPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportBollingerPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxReportBollingerPeriod
            // 
            this.m_TextBoxReportBollingerPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportBollingerPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportBollingerPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportBollingerPeriod.MaxLength = 4;
            this.m_TextBoxReportBollingerPeriod.Name = "m_TextBoxReportBollingerPeriod";
            this.m_TextBoxReportBollingerPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportBollingerPeriod.TabIndex = 5;
            // 
            // m_LabelReportBolPercentageZ
            // 
            this.m_LabelReportBolPercentageZ.AutoSize = true;
            this.m_LabelReportBolPercentageZ.CausesValidation = false;
            this.m_LabelReportBolPercentageZ.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportBolPercentageZ.Location = new System.Drawing.Point(24, 112);
            this.m_LabelReportBolPercentageZ.Name = "m_LabelReportBolPercentageZ";
            this.m_LabelReportBolPercentageZ.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportBolPercentageZ.TabIndex = 54;
            this.m_LabelReportBolPercentageZ.Text = "Z %";
            // 
            // m_ComboBoxReportBollingerDataFreq
            // 
            this.m_ComboBoxReportBollingerDataFreq.CausesValidation = false;
            this.m_ComboBoxReportBollingerDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportBollingerDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportBollingerDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportBollingerDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportBollingerDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportBollingerDataFreq.Name = "m_ComboBoxReportBollingerDataFreq";
            this.m_ComboBoxReportBollingerDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportBollingerDataFreq.TabIndex = 2;
            this.m_ComboBoxReportBollingerDataFreq.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxReportBollingerDataFreq_SelectedIndexChanged);
            // 
            // m_ComboBoxReportBollingerInput
            // 
            this.m_ComboBoxReportBollingerInput.CausesValidation = false;
            this.m_ComboBoxReportBollingerInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportBollingerInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportBollingerInput.FormattingEnabled = true;
            this.m_ComboBoxReportBollingerInput.Location = new System.Drawing.Point(383, 41);
            this.m_ComboBoxReportBollingerInput.Name = "m_ComboBoxReportBollingerInput";
            this.m_ComboBoxReportBollingerInput.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportBollingerInput.TabIndex = 6;
            // 
            // m_LabelReportBolPeriod
            // 
            this.m_LabelReportBolPeriod.AutoSize = true;
            this.m_LabelReportBolPeriod.CausesValidation = false;
            this.m_LabelReportBolPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportBolPeriod.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportBolPeriod.Name = "m_LabelReportBolPeriod";
            this.m_LabelReportBolPeriod.Size = new System.Drawing.Size(58, 13);
            this.m_LabelReportBolPeriod.TabIndex = 50;
            this.m_LabelReportBolPeriod.Text = "Bol. Period";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.CausesValidation = false;
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new System.Drawing.Point(24, 44);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 13);
            this.label25.TabIndex = 48;
            this.label25.Text = "Data Freq";
            // 
            // m_LabelReportBolInput
            // 
            this.m_LabelReportBolInput.AutoSize = true;
            this.m_LabelReportBolInput.CausesValidation = false;
            this.m_LabelReportBolInput.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportBolInput.Location = new System.Drawing.Point(324, 45);
            this.m_LabelReportBolInput.Name = "m_LabelReportBolInput";
            this.m_LabelReportBolInput.Size = new System.Drawing.Size(52, 13);
            this.m_LabelReportBolInput.TabIndex = 49;
            this.m_LabelReportBolInput.Text = "Bol. Input";
            // 
            // m_ComboBoxReportBollingerConditions
            // 
            this.m_ComboBoxReportBollingerConditions.CausesValidation = false;
            this.m_ComboBoxReportBollingerConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportBollingerConditions.FormattingEnabled = true;
            this.m_ComboBoxReportBollingerConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportBollingerConditions.Name = "m_ComboBoxReportBollingerConditions";
            this.m_ComboBoxReportBollingerConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportBollingerConditions.TabIndex = 1;
            this.m_ComboBoxReportBollingerConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportBollingerConditions_SelectedValueChanged);
            // 
            // m_ComboBoxReportWPCFieldType
            // 
            this.m_ComboBoxReportWPCFieldType.CausesValidation = false;
            this.m_ComboBoxReportWPCFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportWPCFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportWPCFieldType.FormattingEnabled = true;
            this.m_ComboBoxReportWPCFieldType.Location = new System.Drawing.Point(416, 86);
            this.m_ComboBoxReportWPCFieldType.Name = "m_ComboBoxReportWPCFieldType";
            this.m_ComboBoxReportWPCFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportWPCFieldType.TabIndex = 64;
            this.m_ComboBoxReportWPCFieldType.Visible = false;
            // 
            // m_PanelReportWPC
            // 
            this.m_PanelReportWPC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportWPC.Controls.Add(this.m_TextBoxReportWPCValue);
            this.m_PanelReportWPC.Controls.Add(this.m_TextBoxReportWPCOBZone);
            this.m_PanelReportWPC.Controls.Add(this.m_TextBoxReportWPCOverSoldZone);
            this.m_PanelReportWPC.Controls.Add(this.cLorvaDexTextBoxStrikePrice3);
            this.m_PanelReportWPC.Controls.Add(this.m_LabelReportWPCOBOSZone);
            this.m_PanelReportWPC.Controls.Add(this.m_ComboBoxReportWPCMovAvg);
            this.m_PanelReportWPC.Controls.Add(this.m_LabelReportWPCMovAvg);
            this.m_PanelReportWPC.Controls.Add(this.m_TextBoxReportWPCZIndex);
            this.m_PanelReportWPC.Controls.Add(this.m_TextBoxReportWPCMovingAvg);
            this.m_PanelReportWPC.Controls.Add(this.m_TextBoxReportWPCPeriod);
            this.m_PanelReportWPC.Controls.Add(this.m_LabelReportWPCZIndex);
            this.m_PanelReportWPC.Controls.Add(this.m_ComboBoxReportWPCDataFreq);
            this.m_PanelReportWPC.Controls.Add(this.comboBox8);
            this.m_PanelReportWPC.Controls.Add(this.m_LabelReportWPCMovAvgPeriod);
            this.m_PanelReportWPC.Controls.Add(this.m_LabelReportWPCPeriod);
            this.m_PanelReportWPC.Controls.Add(this.m_LabelReportWPCDataFreq);
            this.m_PanelReportWPC.Controls.Add(this.m_ComboBoxReportWPCConditions);
            this.m_PanelReportWPC.Location = new System.Drawing.Point(278, 115);
            this.m_PanelReportWPC.Name = "m_PanelReportWPC";
            this.m_PanelReportWPC.Size = new System.Drawing.Size(44, 35);
            this.m_PanelReportWPC.TabIndex = 18;
            // 
            // m_TextBoxReportWPCValue
            // 
            this.m_TextBoxReportWPCValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportWPCValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportWPCValue.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportWPCValue.MaxLength = 5;
            this.m_TextBoxReportWPCValue.Name = "m_TextBoxReportWPCValue";
            this.m_TextBoxReportWPCValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportWPCValue.TabIndex = 59;
            // 
            // m_TextBoxReportWPCOBZone
            // 
            this.m_TextBoxReportWPCOBZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportWPCOBZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportWPCOBZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportWPCOBZone.MaxLength = 5;
            this.m_TextBoxReportWPCOBZone.Name = "m_TextBoxReportWPCOBZone";
            this.m_TextBoxReportWPCOBZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportWPCOBZone.TabIndex = 5;
            // 
            // m_TextBoxReportWPCOverSoldZone
            // 
            this.m_TextBoxReportWPCOverSoldZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportWPCOverSoldZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportWPCOverSoldZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportWPCOverSoldZone.MaxLength = 5;
            this.m_TextBoxReportWPCOverSoldZone.Name = "m_TextBoxReportWPCOverSoldZone";
            this.m_TextBoxReportWPCOverSoldZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportWPCOverSoldZone.TabIndex = 5;
            // 
            // cLorvaDexTextBoxStrikePrice3
            // 
            this.cLorvaDexTextBoxStrikePrice3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cLorvaDexTextBoxStrikePrice3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexTextBoxStrikePrice3.Location = new System.Drawing.Point(84, 86);
            this.cLorvaDexTextBoxStrikePrice3.MaxLength = 4;
            this.cLorvaDexTextBoxStrikePrice3.Name = "cLorvaDexTextBoxStrikePrice3";
            this.cLorvaDexTextBoxStrikePrice3.Size = new System.Drawing.Size(59, 21);
            this.cLorvaDexTextBoxStrikePrice3.TabIndex = 5;
            // 
            // m_LabelReportWPCOBOSZone
            // 
            this.m_LabelReportWPCOBOSZone.AutoSize = true;
            this.m_LabelReportWPCOBOSZone.CausesValidation = false;
            this.m_LabelReportWPCOBOSZone.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportWPCOBOSZone.Location = new System.Drawing.Point(24, 90);
            this.m_LabelReportWPCOBOSZone.Name = "m_LabelReportWPCOBOSZone";
            this.m_LabelReportWPCOBOSZone.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportWPCOBOSZone.TabIndex = 58;
            this.m_LabelReportWPCOBOSZone.Text = "OB Zone";
            // 
            // m_ComboBoxReportWPCMovAvg
            // 
            this.m_ComboBoxReportWPCMovAvg.CausesValidation = false;
            this.m_ComboBoxReportWPCMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportWPCMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportWPCMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportWPCMovAvg.FormattingEnabled = true;
            this.m_ComboBoxReportWPCMovAvg.Location = new System.Drawing.Point(300, 40);
            this.m_ComboBoxReportWPCMovAvg.Name = "m_ComboBoxReportWPCMovAvg";
            this.m_ComboBoxReportWPCMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportWPCMovAvg.TabIndex = 6;
            // 
            // m_LabelReportWPCMovAvg
            // 
            this.m_LabelReportWPCMovAvg.AutoSize = true;
            this.m_LabelReportWPCMovAvg.CausesValidation = false;
            this.m_LabelReportWPCMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportWPCMovAvg.Location = new System.Drawing.Point(241, 42);
            this.m_LabelReportWPCMovAvg.Name = "m_LabelReportWPCMovAvg";
            this.m_LabelReportWPCMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportWPCMovAvg.TabIndex = 56;
            this.m_LabelReportWPCMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxReportWPCZIndex
            // 
            this.m_TextBoxReportWPCZIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportWPCZIndex.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportWPCZIndex.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxReportWPCZIndex.MaxLength = 4;
            this.m_TextBoxReportWPCZIndex.Name = "m_TextBoxReportWPCZIndex";
            this.m_TextBoxReportWPCZIndex.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportWPCZIndex.TabIndex = 9;
            // 
            // m_TextBoxReportWPCMovingAvg
            // 
            this.m_TextBoxReportWPCMovingAvg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportWPCMovingAvg.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportWPCMovingAvg.Location = new System.Drawing.Point(384, 64);
            this.m_TextBoxReportWPCMovingAvg.MaxLength = 4;
            this.m_TextBoxReportWPCMovingAvg.Name = "m_TextBoxReportWPCMovingAvg";
            this.m_TextBoxReportWPCMovingAvg.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportWPCMovingAvg.TabIndex = 8;
            // 
            // m_TextBoxReportWPCPeriod
            // 
            this.m_TextBoxReportWPCPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportWPCPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportWPCPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxReportWPCPeriod.MaxLength = 4;
            this.m_TextBoxReportWPCPeriod.Name = "m_TextBoxReportWPCPeriod";
            this.m_TextBoxReportWPCPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportWPCPeriod.TabIndex = 4;
            // 
            // m_LabelReportWPCZIndex
            // 
            this.m_LabelReportWPCZIndex.AutoSize = true;
            this.m_LabelReportWPCZIndex.CausesValidation = false;
            this.m_LabelReportWPCZIndex.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportWPCZIndex.Location = new System.Drawing.Point(24, 112);
            this.m_LabelReportWPCZIndex.Name = "m_LabelReportWPCZIndex";
            this.m_LabelReportWPCZIndex.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportWPCZIndex.TabIndex = 54;
            this.m_LabelReportWPCZIndex.Text = "Z %";
            // 
            // m_ComboBoxReportWPCDataFreq
            // 
            this.m_ComboBoxReportWPCDataFreq.CausesValidation = false;
            this.m_ComboBoxReportWPCDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportWPCDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportWPCDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportWPCDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportWPCDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportWPCDataFreq.Name = "m_ComboBoxReportWPCDataFreq";
            this.m_ComboBoxReportWPCDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportWPCDataFreq.TabIndex = 2;
            // 
            // comboBox8
            // 
            this.comboBox8.CausesValidation = false;
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Location = new System.Drawing.Point(384, 64);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(59, 21);
            this.comboBox8.TabIndex = 7;
            this.comboBox8.Visible = false;
            // 
            // m_LabelReportWPCMovAvgPeriod
            // 
            this.m_LabelReportWPCMovAvgPeriod.AutoSize = true;
            this.m_LabelReportWPCMovAvgPeriod.CausesValidation = false;
            this.m_LabelReportWPCMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportWPCMovAvgPeriod.Location = new System.Drawing.Point(299, 68);
            this.m_LabelReportWPCMovAvgPeriod.Name = "m_LabelReportWPCMovAvgPeriod";
            this.m_LabelReportWPCMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelReportWPCMovAvgPeriod.TabIndex = 52;
            this.m_LabelReportWPCMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // m_LabelReportWPCPeriod
            // 
            this.m_LabelReportWPCPeriod.AutoSize = true;
            this.m_LabelReportWPCPeriod.CausesValidation = false;
            this.m_LabelReportWPCPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportWPCPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelReportWPCPeriod.Name = "m_LabelReportWPCPeriod";
            this.m_LabelReportWPCPeriod.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportWPCPeriod.TabIndex = 50;
            this.m_LabelReportWPCPeriod.Text = "W. Period";
            // 
            // m_LabelReportWPCDataFreq
            // 
            this.m_LabelReportWPCDataFreq.AutoSize = true;
            this.m_LabelReportWPCDataFreq.CausesValidation = false;
            this.m_LabelReportWPCDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportWPCDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelReportWPCDataFreq.Name = "m_LabelReportWPCDataFreq";
            this.m_LabelReportWPCDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelReportWPCDataFreq.TabIndex = 48;
            this.m_LabelReportWPCDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxReportWPCConditions
            // 
            this.m_ComboBoxReportWPCConditions.CausesValidation = false;
            this.m_ComboBoxReportWPCConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportWPCConditions.FormattingEnabled = true;
            this.m_ComboBoxReportWPCConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxReportWPCConditions.Name = "m_ComboBoxReportWPCConditions";
            this.m_ComboBoxReportWPCConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxReportWPCConditions.TabIndex = 1;
            this.m_ComboBoxReportWPCConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxReportWPCConditions_SelectedValueChanged);
            // 
            // m_PanelReportROC
            // 
            this.m_PanelReportROC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelReportROC.Controls.Add(this.m_TextBoxReportROCValue);
            this.m_PanelReportROC.Controls.Add(this.m_LabelReportROCValue);
            this.m_PanelReportROC.Controls.Add(this.m_ComboBoxReportROCInput);
            this.m_PanelReportROC.Controls.Add(this.label19);
            this.m_PanelReportROC.Controls.Add(this.m_ComboBoxReportROCMovAvg);
            this.m_PanelReportROC.Controls.Add(this.m_LabelReportROCMovAvg);
            this.m_PanelReportROC.Controls.Add(this.m_TextBoxReportROCZIndex);
            this.m_PanelReportROC.Controls.Add(this.m_TextBoxReportROCMovAvgPeriod);
            this.m_PanelReportROC.Controls.Add(this.m_TextBoxReportROCPeriod);
            this.m_PanelReportROC.Controls.Add(this.m_LabelReportROCPercentage);
            this.m_PanelReportROC.Controls.Add(this.m_ComboBoxReportROCDataFreq);
            this.m_PanelReportROC.Controls.Add(this.m_LabelReportROCMovAvgPeriod);
            this.m_PanelReportROC.Controls.Add(this.label23);
            this.m_PanelReportROC.Controls.Add(this.label24);
            this.m_PanelReportROC.Controls.Add(this.m_ComboBoxReportROCConditions);
            this.m_PanelReportROC.Location = new System.Drawing.Point(202, 88);
            this.m_PanelReportROC.Name = "m_PanelReportROC";
            this.m_PanelReportROC.Size = new System.Drawing.Size(27, 34);
            this.m_PanelReportROC.TabIndex = 9;
            // 
            // m_TextBoxReportROCValue
            // 
            this.m_TextBoxReportROCValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportROCValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportROCValue.Location = new System.Drawing.Point(384, 65);
            this.m_TextBoxReportROCValue.MaxLength = 6;
            this.m_TextBoxReportROCValue.Name = "m_TextBoxReportROCValue";
            this.m_TextBoxReportROCValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportROCValue.TabIndex = 6;
            // 
            // m_LabelReportROCValue
            // 
            this.m_LabelReportROCValue.AutoSize = true;
            this.m_LabelReportROCValue.CausesValidation = false;
            this.m_LabelReportROCValue.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportROCValue.Location = new System.Drawing.Point(325, 69);
            this.m_LabelReportROCValue.Name = "m_LabelReportROCValue";
            this.m_LabelReportROCValue.Size = new System.Drawing.Size(60, 13);
            this.m_LabelReportROCValue.TabIndex = 63;
            this.m_LabelReportROCValue.Text = "ROC Value";
            // 
            // m_ComboBoxReportROCInput
            // 
            this.m_ComboBoxReportROCInput.CausesValidation = false;
            this.m_ComboBoxReportROCInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportROCInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportROCInput.FormattingEnabled = true;
            this.m_ComboBoxReportROCInput.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxReportROCInput.Name = "m_ComboBoxReportROCInput";
            this.m_ComboBoxReportROCInput.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxReportROCInput.TabIndex = 4;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.CausesValidation = false;
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(24, 67);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 13);
            this.label19.TabIndex = 61;
            this.label19.Text = "ROC Input";
            // 
            // m_ComboBoxReportROCMovAvg
            // 
            this.m_ComboBoxReportROCMovAvg.CausesValidation = false;
            this.m_ComboBoxReportROCMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportROCMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportROCMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportROCMovAvg.FormattingEnabled = true;
            this.m_ComboBoxReportROCMovAvg.Location = new System.Drawing.Point(303, 41);
            this.m_ComboBoxReportROCMovAvg.Name = "m_ComboBoxReportROCMovAvg";
            this.m_ComboBoxReportROCMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxReportROCMovAvg.TabIndex = 6;
            // 
            // m_LabelReportROCMovAvg
            // 
            this.m_LabelReportROCMovAvg.AutoSize = true;
            this.m_LabelReportROCMovAvg.CausesValidation = false;
            this.m_LabelReportROCMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportROCMovAvg.Location = new System.Drawing.Point(241, 43);
            this.m_LabelReportROCMovAvg.Name = "m_LabelReportROCMovAvg";
            this.m_LabelReportROCMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelReportROCMovAvg.TabIndex = 56;
            this.m_LabelReportROCMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxReportROCZIndex
            // 
            this.m_TextBoxReportROCZIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportROCZIndex.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportROCZIndex.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxReportROCZIndex.MaxLength = 4;
            this.m_TextBoxReportROCZIndex.Name = "m_TextBoxReportROCZIndex";
            this.m_TextBoxReportROCZIndex.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportROCZIndex.TabIndex = 8;
            // 
            // m_TextBoxReportROCMovAvgPeriod
            // 
            this.m_TextBoxReportROCMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportROCMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportROCMovAvgPeriod.Location = new System.Drawing.Point(384, 88);
            this.m_TextBoxReportROCMovAvgPeriod.MaxLength = 2;
            this.m_TextBoxReportROCMovAvgPeriod.Name = "m_TextBoxReportROCMovAvgPeriod";
            this.m_TextBoxReportROCMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportROCMovAvgPeriod.TabIndex = 7;
            // 
            // m_TextBoxReportROCPeriod
            // 
            this.m_TextBoxReportROCPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxReportROCPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxReportROCPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxReportROCPeriod.MaxLength = 4;
            this.m_TextBoxReportROCPeriod.Name = "m_TextBoxReportROCPeriod";
            this.m_TextBoxReportROCPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxReportROCPeriod.TabIndex = 5;
            // 
            // m_LabelReportROCPercentage
            // 
            this.m_LabelReportROCPercentage.AutoSize = true;
            this.m_LabelReportROCPercentage.CausesValidation = false;
            this.m_LabelReportROCPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelReportROCPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelReportROCPercentage.Name = "m_LabelReportROCPercentage";
            this.m_LabelReportROCPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelReportROCPercentage.TabIndex = 54;
            this.m_LabelReportROCPercentage.Text = "Z %";
            // 
            // m_ComboBoxReportROCDataFreq
            // 
            this.m_ComboBoxReportROCDataFreq.CausesValidation = false;
            this.m_ComboBoxReportROCDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxReportROCDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxReportROCDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxReportROCDataFreq.FormattingEnabled = true;
            this.m_ComboBoxReportROCDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxReportROCDataFreq.Name = "m_ComboBoxReportROCDataFreq";
            this.m_ComboBoxReportROCDataFreq.Size = new System.Drawing.Size(143, 21);
        }
    }
}
