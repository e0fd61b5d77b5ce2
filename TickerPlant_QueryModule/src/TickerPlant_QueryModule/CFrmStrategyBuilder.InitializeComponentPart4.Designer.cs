#pragma warning disable 1591

namespace TickerPlant_QueryModule 
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using TickerPlant_UI;
    using TickerPlant_Common;
	
	
	public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
	{

    #region Component Designer generated code
		
	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponentPart4()
	{
				m_TextBoxCMFNBars.TabIndex = 10;
			// 
			// m_LabelCMFNBars
			// 
			this.m_LabelCMFNBars.AutoSize = true;
			this.m_LabelCMFNBars.CausesValidation = false;
			this.m_LabelCMFNBars.ForeColor = System.Drawing.Color.White;
			this.m_LabelCMFNBars.Location = new System.Drawing.Point(22, 109);
			this.m_LabelCMFNBars.Name = "m_LabelCMFNBars";
			this.m_LabelCMFNBars.Size = new System.Drawing.Size(39, 13);
			this.m_LabelCMFNBars.TabIndex = 74;
			this.m_LabelCMFNBars.Text = "N Bars";
			// 
			// m_ComboBoxCMFMovAvg
			// 
			this.m_ComboBoxCMFMovAvg.CausesValidation = false;
			this.m_ComboBoxCMFMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxCMFMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxCMFMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxCMFMovAvg.FormattingEnabled = true;
			this.m_ComboBoxCMFMovAvg.Location = new System.Drawing.Point(300, 65);
			this.m_ComboBoxCMFMovAvg.Name = "m_ComboBoxCMFMovAvg";
			this.m_ComboBoxCMFMovAvg.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxCMFMovAvg.TabIndex = 6;
			// 
			// m_LabelCMFMovAvg
			// 
			this.m_LabelCMFMovAvg.AutoSize = true;
			this.m_LabelCMFMovAvg.CausesValidation = false;
			this.m_LabelCMFMovAvg.ForeColor = System.Drawing.Color.White;
			this.m_LabelCMFMovAvg.Location = new System.Drawing.Point(241, 67);
			this.m_LabelCMFMovAvg.Name = "m_LabelCMFMovAvg";
			this.m_LabelCMFMovAvg.Size = new System.Drawing.Size(50, 13);
			this.m_LabelCMFMovAvg.TabIndex = 56;
			this.m_LabelCMFMovAvg.Text = "Mov.Avg";
			// 
			// m_TextBoxCMFZPercent
			// 
			this.m_TextBoxCMFZPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxCMFZPercent.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxCMFZPercent.Location = new System.Drawing.Point(89, 84);
			this.m_TextBoxCMFZPercent.MaxLength = 4;
			this.m_TextBoxCMFZPercent.Name = "m_TextBoxCMFZPercent";
			this.m_TextBoxCMFZPercent.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxCMFZPercent.TabIndex = 9;
			// 
			// m_TextBoxCMFMovAvgPeriod
			// 
			this.m_TextBoxCMFMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxCMFMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxCMFMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
			this.m_TextBoxCMFMovAvgPeriod.MaxLength = 4;
			this.m_TextBoxCMFMovAvgPeriod.Name = "m_TextBoxCMFMovAvgPeriod";
			this.m_TextBoxCMFMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxCMFMovAvgPeriod.TabIndex = 8;
			// 
			// m_LabelCMFPercentage
			// 
			this.m_LabelCMFPercentage.AutoSize = true;
			this.m_LabelCMFPercentage.CausesValidation = false;
			this.m_LabelCMFPercentage.ForeColor = System.Drawing.Color.White;
			this.m_LabelCMFPercentage.Location = new System.Drawing.Point(24, 87);
			this.m_LabelCMFPercentage.Name = "m_LabelCMFPercentage";
			this.m_LabelCMFPercentage.Size = new System.Drawing.Size(25, 13);
			this.m_LabelCMFPercentage.TabIndex = 54;
			this.m_LabelCMFPercentage.Text = "Z %";
			// 
			// m_ComboBoxCMFDataFreq
			// 
			this.m_ComboBoxCMFDataFreq.CausesValidation = false;
			this.m_ComboBoxCMFDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxCMFDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxCMFDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxCMFDataFreq.FormattingEnabled = true;
			this.m_ComboBoxCMFDataFreq.Location = new System.Drawing.Point(89, 41);
			this.m_ComboBoxCMFDataFreq.Name = "m_ComboBoxCMFDataFreq";
			this.m_ComboBoxCMFDataFreq.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxCMFDataFreq.TabIndex = 2;
			// 
			// comboBox9
			// 
			this.comboBox9.CausesValidation = false;
			this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox9.FormattingEnabled = true;
			this.comboBox9.Location = new System.Drawing.Point(384, 89);
			this.comboBox9.Name = "comboBox9";
			this.comboBox9.Size = new System.Drawing.Size(59, 21);
			this.comboBox9.TabIndex = 7;
			this.comboBox9.Visible = false;
			// 
			// m_LabelCMFMovAvgPeriod
			// 
			this.m_LabelCMFMovAvgPeriod.AutoSize = true;
			this.m_LabelCMFMovAvgPeriod.CausesValidation = false;
			this.m_LabelCMFMovAvgPeriod.ForeColor = System.Drawing.Color.White;
			this.m_LabelCMFMovAvgPeriod.Location = new System.Drawing.Point(299, 93);
			this.m_LabelCMFMovAvgPeriod.Name = "m_LabelCMFMovAvgPeriod";
			this.m_LabelCMFMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
			this.m_LabelCMFMovAvgPeriod.TabIndex = 52;
			this.m_LabelCMFMovAvgPeriod.Text = "Mov.Avg Period";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.CausesValidation = false;
			this.label27.ForeColor = System.Drawing.Color.White;
			this.label27.Location = new System.Drawing.Point(296, 92);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(77, 13);
			this.label27.TabIndex = 51;
			this.label27.Text = "Mov.Avg Input";
			this.label27.Visible = false;
			// 
			// m_LabelCMFDataFreq
			// 
			this.m_LabelCMFDataFreq.AutoSize = true;
			this.m_LabelCMFDataFreq.CausesValidation = false;
			this.m_LabelCMFDataFreq.ForeColor = System.Drawing.Color.White;
			this.m_LabelCMFDataFreq.Location = new System.Drawing.Point(24, 44);
			this.m_LabelCMFDataFreq.Name = "m_LabelCMFDataFreq";
			this.m_LabelCMFDataFreq.Size = new System.Drawing.Size(54, 13);
			this.m_LabelCMFDataFreq.TabIndex = 48;
			this.m_LabelCMFDataFreq.Text = "Data Freq";
			// 
			// m_ComboBoxCMFConditions
			// 
			this.m_ComboBoxCMFConditions.CausesValidation = false;
			this.m_ComboBoxCMFConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxCMFConditions.FormattingEnabled = true;
			this.m_ComboBoxCMFConditions.Location = new System.Drawing.Point(24, 16);
			this.m_ComboBoxCMFConditions.Name = "m_ComboBoxCMFConditions";
			this.m_ComboBoxCMFConditions.Size = new System.Drawing.Size(419, 21);
			this.m_ComboBoxCMFConditions.TabIndex = 1;
			this.m_ComboBoxCMFConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxCMFConditions_SelectedValueChanged);
			// 
			// m_GBCMFQueryIndicator
			// 
			this.m_GBCMFQueryIndicator.Controls.Add(this.m_RadioButtonCMFOpenBar);
			this.m_GBCMFQueryIndicator.Controls.Add(this.m_RadioButtonCMFRealTime);
			this.m_GBCMFQueryIndicator.Location = new System.Drawing.Point(244, 35);
			this.m_GBCMFQueryIndicator.Name = "m_GBCMFQueryIndicator";
			this.m_GBCMFQueryIndicator.Size = new System.Drawing.Size(199, 27);
			this.m_GBCMFQueryIndicator.TabIndex = 3;
			this.m_GBCMFQueryIndicator.TabStop = false;
			// 
			// m_RadioButtonCMFOpenBar
			// 
			this.m_RadioButtonCMFOpenBar.AutoSize = true;
			this.m_RadioButtonCMFOpenBar.Location = new System.Drawing.Point(10, 8);
			this.m_RadioButtonCMFOpenBar.Name = "m_RadioButtonCMFOpenBar";
			this.m_RadioButtonCMFOpenBar.Size = new System.Drawing.Size(82, 17);
			this.m_RadioButtonCMFOpenBar.TabIndex = 3;
			this.m_RadioButtonCMFOpenBar.TabStop = true;
			this.m_RadioButtonCMFOpenBar.Text = "Open In Bar";
			this.m_RadioButtonCMFOpenBar.UseVisualStyleBackColor = true;
			// 
			// m_RadioButtonCMFRealTime
			// 
			this.m_RadioButtonCMFRealTime.AutoSize = true;
			this.m_RadioButtonCMFRealTime.Location = new System.Drawing.Point(119, 8);
			this.m_RadioButtonCMFRealTime.Name = "m_RadioButtonCMFRealTime";
			this.m_RadioButtonCMFRealTime.Size = new System.Drawing.Size(73, 17);
			this.m_RadioButtonCMFRealTime.TabIndex = 3;
			this.m_RadioButtonCMFRealTime.TabStop = true;
			this.m_RadioButtonCMFRealTime.Text = "Real Time";
			this.m_RadioButtonCMFRealTime.UseVisualStyleBackColor = true;
			this.m_RadioButtonCMFRealTime.CheckedChanged += new System.EventHandler(this.m_RadioButtonCMFRealTime_CheckedChanged_1);
			// 
			// m_PanelAROON
			// 
			this.m_PanelAROON.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_PanelAROON.Controls.Add(this.m_TextBoxAROONStrongZone);
			this.m_PanelAROON.Controls.Add(this.m_TextBoxAROONNBars);
			this.m_PanelAROON.Controls.Add(this.m_LabelAROONNoOfBars);
			this.m_PanelAROON.Controls.Add(this.m_LabelAROONOBOSZone);
			this.m_PanelAROON.Controls.Add(this.m_ComboBoxAROONMovAvg);
			this.m_PanelAROON.Controls.Add(this.m_LabelAROONMovAvg);
			this.m_PanelAROON.Controls.Add(this.m_TextBoxAROONZPer);
			this.m_PanelAROON.Controls.Add(this.m_TextBoxAROONMovAvgPeriod);
			this.m_PanelAROON.Controls.Add(this.m_TextBoxAROONPeriod);
			this.m_PanelAROON.Controls.Add(this.m_LabelAROONPercentage);
			this.m_PanelAROON.Controls.Add(this.m_ComboBoxAROONDataFreq);
			this.m_PanelAROON.Controls.Add(this.comboBox3);
			this.m_PanelAROON.Controls.Add(this.m_LabelAROONMovAvgPeriod);
			this.m_PanelAROON.Controls.Add(this.label11);
			this.m_PanelAROON.Controls.Add(this.m_LabelAROONPeriod);
			this.m_PanelAROON.Controls.Add(this.m_LabelAROONDataFreq);
			this.m_PanelAROON.Controls.Add(this.m_ComboBoxAROONConditions);
			this.m_PanelAROON.Controls.Add(this.groupBox3);
			this.m_PanelAROON.Location = new System.Drawing.Point(127, 183);
			this.m_PanelAROON.Name = "m_PanelAROON";
			this.m_PanelAROON.Size = new System.Drawing.Size(54, 24);
			this.m_PanelAROON.TabIndex = 14;
			// 
			// m_TextBoxAROONStrongZone
			// 
			this.m_TextBoxAROONStrongZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAROONStrongZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAROONStrongZone.Location = new System.Drawing.Point(84, 85);
			this.m_TextBoxAROONStrongZone.MaxLength = 4;
			this.m_TextBoxAROONStrongZone.Name = "m_TextBoxAROONStrongZone";
			this.m_TextBoxAROONStrongZone.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAROONStrongZone.TabIndex = 5;
			// 
			// m_TextBoxAROONNBars
			// 
			this.m_TextBoxAROONNBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAROONNBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAROONNBars.Location = new System.Drawing.Point(84, 130);
			this.m_TextBoxAROONNBars.MaxLength = 4;
			this.m_TextBoxAROONNBars.Name = "m_TextBoxAROONNBars";
			this.m_TextBoxAROONNBars.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAROONNBars.TabIndex = 10;
			// 
			// m_LabelAROONNoOfBars
			// 
			this.m_LabelAROONNoOfBars.AutoSize = true;
			this.m_LabelAROONNoOfBars.CausesValidation = false;
			this.m_LabelAROONNoOfBars.ForeColor = System.Drawing.Color.White;
			this.m_LabelAROONNoOfBars.Location = new System.Drawing.Point(24, 134);
			this.m_LabelAROONNoOfBars.Name = "m_LabelAROONNoOfBars";
			this.m_LabelAROONNoOfBars.Size = new System.Drawing.Size(39, 13);
			this.m_LabelAROONNoOfBars.TabIndex = 74;
			this.m_LabelAROONNoOfBars.Text = "N Bars";
			// 
			// m_LabelAROONOBOSZone
			// 
			this.m_LabelAROONOBOSZone.Location = new System.Drawing.Point(24, 90);
			this.m_LabelAROONOBOSZone.Name = "m_LabelAROONOBOSZone";
			this.m_LabelAROONOBOSZone.Size = new System.Drawing.Size(66, 13);
			this.m_LabelAROONOBOSZone.TabIndex = 75;
			this.m_LabelAROONOBOSZone.Text = "Value";
			// 
			// m_ComboBoxAROONMovAvg
			// 
			this.m_ComboBoxAROONMovAvg.CausesValidation = false;
			this.m_ComboBoxAROONMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAROONMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxAROONMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAROONMovAvg.FormattingEnabled = true;
			this.m_ComboBoxAROONMovAvg.Location = new System.Drawing.Point(300, 65);
			this.m_ComboBoxAROONMovAvg.Name = "m_ComboBoxAROONMovAvg";
			this.m_ComboBoxAROONMovAvg.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxAROONMovAvg.TabIndex = 6;
			// 
			// m_LabelAROONMovAvg
			// 
			this.m_LabelAROONMovAvg.AutoSize = true;
			this.m_LabelAROONMovAvg.CausesValidation = false;
			this.m_LabelAROONMovAvg.ForeColor = System.Drawing.Color.White;
			this.m_LabelAROONMovAvg.Location = new System.Drawing.Point(241, 67);
			this.m_LabelAROONMovAvg.Name = "m_LabelAROONMovAvg";
			this.m_LabelAROONMovAvg.Size = new System.Drawing.Size(50, 13);
			this.m_LabelAROONMovAvg.TabIndex = 56;
			this.m_LabelAROONMovAvg.Text = "Mov.Avg";
			// 
			// m_TextBoxAROONZPer
			// 
			this.m_TextBoxAROONZPer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAROONZPer.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAROONZPer.Location = new System.Drawing.Point(84, 108);
			this.m_TextBoxAROONZPer.MaxLength = 4;
			this.m_TextBoxAROONZPer.Name = "m_TextBoxAROONZPer";
			this.m_TextBoxAROONZPer.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAROONZPer.TabIndex = 9;
			// 
			// m_TextBoxAROONMovAvgPeriod
			// 
			this.m_TextBoxAROONMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAROONMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAROONMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
			this.m_TextBoxAROONMovAvgPeriod.MaxLength = 4;
			this.m_TextBoxAROONMovAvgPeriod.Name = "m_TextBoxAROONMovAvgPeriod";
			this.m_TextBoxAROONMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAROONMovAvgPeriod.TabIndex = 8;
			// 
			// m_TextBoxAROONPeriod
			// 
			this.m_TextBoxAROONPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAROONPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAROONPeriod.Location = new System.Drawing.Point(84, 63);
			this.m_TextBoxAROONPeriod.MaxLength = 4;
			this.m_TextBoxAROONPeriod.Name = "m_TextBoxAROONPeriod";
			this.m_TextBoxAROONPeriod.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAROONPeriod.TabIndex = 4;
			// 
			// m_LabelAROONPercentage
			// 
			this.m_LabelAROONPercentage.AutoSize = true;
			this.m_LabelAROONPercentage.CausesValidation = false;
			this.m_LabelAROONPercentage.ForeColor = System.Drawing.Color.White;
			this.m_LabelAROONPercentage.Location = new System.Drawing.Point(24, 112);
			this.m_LabelAROONPercentage.Name = "m_LabelAROONPercentage";
			this.m_LabelAROONPercentage.Size = new System.Drawing.Size(25, 13);
			this.m_LabelAROONPercentage.TabIndex = 54;
			this.m_LabelAROONPercentage.Text = "Z %";
			// 
			// m_ComboBoxAROONDataFreq
			// 
			this.m_ComboBoxAROONDataFreq.CausesValidation = false;
			this.m_ComboBoxAROONDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAROONDataFreq.DropDownWidth = 143;
			this.m_ComboBoxAROONDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxAROONDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAROONDataFreq.FormattingEnabled = true;
			this.m_ComboBoxAROONDataFreq.Location = new System.Drawing.Point(84, 40);
			this.m_ComboBoxAROONDataFreq.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this.m_ComboBoxAROONDataFreq.Name = "m_ComboBoxAROONDataFreq";
			this.m_ComboBoxAROONDataFreq.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxAROONDataFreq.TabIndex = 2;
			// 
			// comboBox3
			// 
			this.comboBox3.CausesValidation = false;
			this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Location = new System.Drawing.Point(384, 89);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(59, 21);
			this.comboBox3.TabIndex = 7;
			this.comboBox3.Visible = false;
			// 
			// m_LabelAROONMovAvgPeriod
			// 
			this.m_LabelAROONMovAvgPeriod.AutoSize = true;
			this.m_LabelAROONMovAvgPeriod.CausesValidation = false;
			this.m_LabelAROONMovAvgPeriod.ForeColor = System.Drawing.Color.White;
			this.m_LabelAROONMovAvgPeriod.Location = new System.Drawing.Point(299, 93);
			this.m_LabelAROONMovAvgPeriod.Name = "m_LabelAROONMovAvgPeriod";
			this.m_LabelAROONMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
			this.m_LabelAROONMovAvgPeriod.TabIndex = 52;
			this.m_LabelAROONMovAvgPeriod.Text = "Mov.Avg Period";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.CausesValidation = false;
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Location = new System.Drawing.Point(296, 92);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(77, 13);
			this.label11.TabIndex = 51;
			this.label11.Text = "Mov.Avg Input";
			this.label11.Visible = false;
			// 
			// m_LabelAROONPeriod
			// 
			this.m_LabelAROONPeriod.AutoSize = true;
			this.m_LabelAROONPeriod.CausesValidation = false;
			this.m_LabelAROONPeriod.ForeColor = System.Drawing.Color.White;
			this.m_LabelAROONPeriod.Location = new System.Drawing.Point(20, 67);
			this.m_LabelAROONPeriod.Name = "m_LabelAROONPeriod";
			this.m_LabelAROONPeriod.Size = new System.Drawing.Size(66, 13);
			this.m_LabelAROONPeriod.TabIndex = 50;
			this.m_LabelAROONPeriod.Text = " ARN Period";
			// 
			// m_LabelAROONDataFreq
			// 
			this.m_LabelAROONDataFreq.AutoSize = true;
			this.m_LabelAROONDataFreq.CausesValidation = false;
			this.m_LabelAROONDataFreq.ForeColor = System.Drawing.Color.White;
			this.m_LabelAROONDataFreq.Location = new System.Drawing.Point(24, 44);
			this.m_LabelAROONDataFreq.Name = "m_LabelAROONDataFreq";
			this.m_LabelAROONDataFreq.Size = new System.Drawing.Size(54, 13);
			this.m_LabelAROONDataFreq.TabIndex = 48;
			this.m_LabelAROONDataFreq.Text = "Data Freq";
			// 
			// m_ComboBoxAROONConditions
			// 
			this.m_ComboBoxAROONConditions.CausesValidation = false;
			this.m_ComboBoxAROONConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAROONConditions.FormattingEnabled = true;
			this.m_ComboBoxAROONConditions.Location = new System.Drawing.Point(24, 16);
			this.m_ComboBoxAROONConditions.Name = "m_ComboBoxAROONConditions";
			this.m_ComboBoxAROONConditions.Size = new System.Drawing.Size(419, 21);
			this.m_ComboBoxAROONConditions.TabIndex = 1;
			this.m_ComboBoxAROONConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxAROONConditions_SelectedValueChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.m_RBAROONOpenInBar);
			this.groupBox3.Controls.Add(this.m_RBAROONRealTime);
			this.groupBox3.Location = new System.Drawing.Point(244, 35);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(199, 27);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// m_RBAROONOpenInBar
			// 
			this.m_RBAROONOpenInBar.AutoSize = true;
			this.m_RBAROONOpenInBar.Location = new System.Drawing.Point(10, 8);
			this.m_RBAROONOpenInBar.Name = "m_RBAROONOpenInBar";
			this.m_RBAROONOpenInBar.Size = new System.Drawing.Size(82, 17);
			this.m_RBAROONOpenInBar.TabIndex = 3;
			this.m_RBAROONOpenInBar.TabStop = true;
			this.m_RBAROONOpenInBar.Text = "Open In Bar";
			this.m_RBAROONOpenInBar.UseVisualStyleBackColor = true;
			this.m_RBAROONOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBAROONOpenInBar_CheckedChanged);
			// 
			// m_RBAROONRealTime
			// 
			this.m_RBAROONRealTime.AutoSize = true;
			this.m_RBAROONRealTime.Location = new System.Drawing.Point(119, 8);
			this.m_RBAROONRealTime.Name = "m_RBAROONRealTime";
			this.m_RBAROONRealTime.Size = new System.Drawing.Size(73, 17);
			this.m_RBAROONRealTime.TabIndex = 3;
			this.m_RBAROONRealTime.TabStop = true;
			this.m_RBAROONRealTime.Text = "Real Time";
			this.m_RBAROONRealTime.UseVisualStyleBackColor = true;
			// 
			// m_PanelAlligator
			// 
			this.m_PanelAlligator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_PanelAlligator.Controls.Add(this.label2);
			this.m_PanelAlligator.Controls.Add(this.label1);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorTypeY);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorTypeX);
			this.m_PanelAlligator.Controls.Add(this.m_TextBoxAlligatorNoOfBars);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorNoOfBars);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorOHLC);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorY);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorY);
			this.m_PanelAlligator.Controls.Add(this.m_TextBoxAlligatorPercentageZ);
			this.m_PanelAlligator.Controls.Add(this.m_TextBoxAlligatorPeriodY);
			this.m_PanelAlligator.Controls.Add(this.m_TextBoxAlligatorPeriodX);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorPercentage);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorX);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorX);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorDataFreq);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorInputY);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorInputX);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorPeriodY);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorInputY);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorPeriodX);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorDataFreq);
			this.m_PanelAlligator.Controls.Add(this.m_LabelAlligatorInputX);
			this.m_PanelAlligator.Controls.Add(this.m_ComboBoxAlligatorConditions);
			this.m_PanelAlligator.Controls.Add(this.m_GBAlligatorQueryIndicator);
			this.m_PanelAlligator.Location = new System.Drawing.Point(64, 118);
			this.m_PanelAlligator.Name = "m_PanelAlligator";
			this.m_PanelAlligator.Size = new System.Drawing.Size(290, 96);
			this.m_PanelAlligator.TabIndex = 13;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.CausesValidation = false;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(303, 67);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 13);
			this.label2.TabIndex = 63;
			this.label2.Text = "Alligator Y";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.CausesValidation = false;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(24, 69);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 62;
			this.label1.Text = "Alligator X";
			// 
			// m_ComboBoxAlligatorTypeY
			// 
			this.m_ComboBoxAlligatorTypeY.CausesValidation = false;
			this.m_ComboBoxAlligatorTypeY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorTypeY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorTypeY.FormattingEnabled = true;
			this.m_ComboBoxAlligatorTypeY.Location = new System.Drawing.Point(363, 63);
			this.m_ComboBoxAlligatorTypeY.Name = "m_ComboBoxAlligatorTypeY";
			this.m_ComboBoxAlligatorTypeY.Size = new System.Drawing.Size(80, 21);
			this.m_ComboBoxAlligatorTypeY.TabIndex = 61;
			this.m_ComboBoxAlligatorTypeY.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxAlligatorTypeY_SelectedIndexChanged);
			// 
			// m_ComboBoxAlligatorTypeX
			// 
			this.m_ComboBoxAlligatorTypeX.CausesValidation = false;
			this.m_ComboBoxAlligatorTypeX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorTypeX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorTypeX.FormattingEnabled = true;
			this.m_ComboBoxAlligatorTypeX.Location = new System.Drawing.Point(84, 63);
			this.m_ComboBoxAlligatorTypeX.Name = "m_ComboBoxAlligatorTypeX";
			this.m_ComboBoxAlligatorTypeX.Size = new System.Drawing.Size(80, 21);
			this.m_ComboBoxAlligatorTypeX.TabIndex = 60;
			this.m_ComboBoxAlligatorTypeX.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxAlligatorTypeX_SelectedIndexChanged);
			// 
			// m_TextBoxAlligatorNoOfBars
			// 
			this.m_TextBoxAlligatorNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAlligatorNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAlligatorNoOfBars.Location = new System.Drawing.Point(84, 177);
			this.m_TextBoxAlligatorNoOfBars.MaxLength = 4;
			this.m_TextBoxAlligatorNoOfBars.Name = "m_TextBoxAlligatorNoOfBars";
			this.m_TextBoxAlligatorNoOfBars.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAlligatorNoOfBars.TabIndex = 59;
			// 
			// m_LabelAlligatorNoOfBars
			// 
			this.m_LabelAlligatorNoOfBars.AutoSize = true;
			this.m_LabelAlligatorNoOfBars.CausesValidation = false;
			this.m_LabelAlligatorNoOfBars.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorNoOfBars.Location = new System.Drawing.Point(24, 180);
			this.m_LabelAlligatorNoOfBars.Name = "m_LabelAlligatorNoOfBars";
			this.m_LabelAlligatorNoOfBars.Size = new System.Drawing.Size(39, 13);
			this.m_LabelAlligatorNoOfBars.TabIndex = 58;
			this.m_LabelAlligatorNoOfBars.Text = "N Bars";
			// 
			// m_ComboBoxAlligatorOHLC
			// 
			this.m_ComboBoxAlligatorOHLC.CausesValidation = false;
			this.m_ComboBoxAlligatorOHLC.Enabled = false;
			this.m_ComboBoxAlligatorOHLC.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxAlligatorOHLC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorOHLC.FormattingEnabled = true;
			this.m_ComboBoxAlligatorOHLC.Location = new System.Drawing.Point(84, 86);
			this.m_ComboBoxAlligatorOHLC.Name = "m_ComboBoxAlligatorOHLC";
			this.m_ComboBoxAlligatorOHLC.Size = new System.Drawing.Size(80, 21);
			this.m_ComboBoxAlligatorOHLC.TabIndex = 4;
			// 
			// m_ComboBoxAlligatorY
			// 
			this.m_ComboBoxAlligatorY.CausesValidation = false;
			this.m_ComboBoxAlligatorY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorY.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxAlligatorY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorY.FormattingEnabled = true;
			this.m_ComboBoxAlligatorY.Location = new System.Drawing.Point(363, 86);
			this.m_ComboBoxAlligatorY.Name = "m_ComboBoxAlligatorY";
			this.m_ComboBoxAlligatorY.Size = new System.Drawing.Size(80, 21);
			this.m_ComboBoxAlligatorY.TabIndex = 5;
			// 
			// m_LabelAlligatorY
			// 
			this.m_LabelAlligatorY.AutoSize = true;
			this.m_LabelAlligatorY.CausesValidation = false;
			this.m_LabelAlligatorY.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorY.Location = new System.Drawing.Point(298, 88);
			this.m_LabelAlligatorY.Name = "m_LabelAlligatorY";
			this.m_LabelAlligatorY.Size = new System.Drawing.Size(60, 13);
			this.m_LabelAlligatorY.TabIndex = 56;
			this.m_LabelAlligatorY.Text = "Mov.Avg Y";
			// 
			// m_TextBoxAlligatorPercentageZ
			// 
			this.m_TextBoxAlligatorPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAlligatorPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAlligatorPercentageZ.Location = new System.Drawing.Point(84, 155);
			this.m_TextBoxAlligatorPercentageZ.MaxLength = 4;
			this.m_TextBoxAlligatorPercentageZ.Name = "m_TextBoxAlligatorPercentageZ";
			this.m_TextBoxAlligatorPercentageZ.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAlligatorPercentageZ.TabIndex = 10;
			// 
			// m_TextBoxAlligatorPeriodY
			// 
			this.m_TextBoxAlligatorPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAlligatorPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAlligatorPeriodY.Location = new System.Drawing.Point(383, 132);
			this.m_TextBoxAlligatorPeriodY.MaxLength = 4;
			this.m_TextBoxAlligatorPeriodY.Name = "m_TextBoxAlligatorPeriodY";
			this.m_TextBoxAlligatorPeriodY.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAlligatorPeriodY.TabIndex = 9;
			// 
			// m_TextBoxAlligatorPeriodX
			// 
			this.m_TextBoxAlligatorPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxAlligatorPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxAlligatorPeriodX.Location = new System.Drawing.Point(84, 133);
			this.m_TextBoxAlligatorPeriodX.MaxLength = 4;
			this.m_TextBoxAlligatorPeriodX.Name = "m_TextBoxAlligatorPeriodX";
			this.m_TextBoxAlligatorPeriodX.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxAlligatorPeriodX.TabIndex = 8;
			// 
			// m_LabelAlligatorPercentage
			// 
			this.m_LabelAlligatorPercentage.AutoSize = true;
			this.m_LabelAlligatorPercentage.CausesValidation = false;
			this.m_LabelAlligatorPercentage.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorPercentage.Location = new System.Drawing.Point(24, 158);
			this.m_LabelAlligatorPercentage.Name = "m_LabelAlligatorPercentage";
			this.m_LabelAlligatorPercentage.Size = new System.Drawing.Size(25, 13);
			this.m_LabelAlligatorPercentage.TabIndex = 54;
			this.m_LabelAlligatorPercentage.Text = "Z %";
			// 
			// m_ComboBoxAlligatorX
			// 
			this.m_ComboBoxAlligatorX.CausesValidation = false;
			this.m_ComboBoxAlligatorX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorX.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxAlligatorX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorX.FormattingEnabled = true;
			this.m_ComboBoxAlligatorX.Location = new System.Drawing.Point(84, 87);
			this.m_ComboBoxAlligatorX.Name = "m_ComboBoxAlligatorX";
			this.m_ComboBoxAlligatorX.Size = new System.Drawing.Size(80, 21);
			this.m_ComboBoxAlligatorX.TabIndex = 4;
			this.m_ComboBoxAlligatorX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxAlligatorX_SelectedValueChanged);
			// 
			// m_LabelAlligatorX
			// 
			this.m_LabelAlligatorX.AutoSize = true;
			this.m_LabelAlligatorX.CausesValidation = false;
			this.m_LabelAlligatorX.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorX.Location = new System.Drawing.Point(24, 90);
			this.m_LabelAlligatorX.Name = "m_LabelAlligatorX";
			this.m_LabelAlligatorX.Size = new System.Drawing.Size(60, 13);
			this.m_LabelAlligatorX.TabIndex = 53;
			this.m_LabelAlligatorX.Text = "Mov.Avg X";
			// 
			// m_ComboBoxAlligatorDataFreq
			// 
			this.m_ComboBoxAlligatorDataFreq.CausesValidation = false;
			this.m_ComboBoxAlligatorDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxAlligatorDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorDataFreq.FormattingEnabled = true;
			this.m_ComboBoxAlligatorDataFreq.Location = new System.Drawing.Point(84, 40);
			this.m_ComboBoxAlligatorDataFreq.Name = "m_ComboBoxAlligatorDataFreq";
			this.m_ComboBoxAlligatorDataFreq.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxAlligatorDataFreq.TabIndex = 2;
			// 
			// m_ComboBoxAlligatorInputY
			// 
			this.m_ComboBoxAlligatorInputY.CausesValidation = false;
			this.m_ComboBoxAlligatorInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorInputY.FormattingEnabled = true;
			this.m_ComboBoxAlligatorInputY.Location = new System.Drawing.Point(383, 109);
			this.m_ComboBoxAlligatorInputY.Name = "m_ComboBoxAlligatorInputY";
			this.m_ComboBoxAlligatorInputY.Size = new System.Drawing.Size(59, 21);
			this.m_ComboBoxAlligatorInputY.TabIndex = 7;
			// 
			// m_ComboBoxAlligatorInputX
			// 
			this.m_ComboBoxAlligatorInputX.CausesValidation = false;
			this.m_ComboBoxAlligatorInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorInputX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxAlligatorInputX.FormattingEnabled = true;
			this.m_ComboBoxAlligatorInputX.Location = new System.Drawing.Point(84, 110);
			this.m_ComboBoxAlligatorInputX.Name = "m_ComboBoxAlligatorInputX";
			this.m_ComboBoxAlligatorInputX.Size = new System.Drawing.Size(59, 21);
			this.m_ComboBoxAlligatorInputX.TabIndex = 6;
			this.m_ComboBoxAlligatorInputX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxAlligatorInputX_SelectedValueChanged);
			// 
			// m_LabelAlligatorPeriodY
			// 
			this.m_LabelAlligatorPeriodY.AutoSize = true;
			this.m_LabelAlligatorPeriodY.CausesValidation = false;
			this.m_LabelAlligatorPeriodY.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorPeriodY.Location = new System.Drawing.Point(324, 136);
			this.m_LabelAlligatorPeriodY.Name = "m_LabelAlligatorPeriodY";
			this.m_LabelAlligatorPeriodY.Size = new System.Drawing.Size(47, 13);
			this.m_LabelAlligatorPeriodY.TabIndex = 52;
			this.m_LabelAlligatorPeriodY.Text = "Period Y";
			// 
			// m_LabelAlligatorInputY
			// 
			this.m_LabelAlligatorInputY.AutoSize = true;
			this.m_LabelAlligatorInputY.CausesValidation = false;
			this.m_LabelAlligatorInputY.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorInputY.Location = new System.Drawing.Point(324, 113);
			this.m_LabelAlligatorInputY.Name = "m_LabelAlligatorInputY";
			this.m_LabelAlligatorInputY.Size = new System.Drawing.Size(41, 13);
			this.m_LabelAlligatorInputY.TabIndex = 51;
			this.m_LabelAlligatorInputY.Text = "Input Y";
			// 
			// m_LabelAlligatorPeriodX
			// 
			this.m_LabelAlligatorPeriodX.AutoSize = true;
			this.m_LabelAlligatorPeriodX.CausesValidation = false;
			this.m_LabelAlligatorPeriodX.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorPeriodX.Location = new System.Drawing.Point(24, 136);
			this.m_LabelAlligatorPeriodX.Name = "m_LabelAlligatorPeriodX";
			this.m_LabelAlligatorPeriodX.Size = new System.Drawing.Size(47, 13);
			this.m_LabelAlligatorPeriodX.TabIndex = 50;
			this.m_LabelAlligatorPeriodX.Text = "Period X";
			// 
			// m_LabelAlligatorDataFreq
			// 
			this.m_LabelAlligatorDataFreq.AutoSize = true;
			this.m_LabelAlligatorDataFreq.CausesValidation = false;
			this.m_LabelAlligatorDataFreq.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorDataFreq.Location = new System.Drawing.Point(24, 44);
			this.m_LabelAlligatorDataFreq.Name = "m_LabelAlligatorDataFreq";
			this.m_LabelAlligatorDataFreq.Size = new System.Drawing.Size(54, 13);
			this.m_LabelAlligatorDataFreq.TabIndex = 48;
			this.m_LabelAlligatorDataFreq.Text = "Data Freq";
			// 
			// m_LabelAlligatorInputX
			// 
			this.m_LabelAlligatorInputX.AutoSize = true;
			this.m_LabelAlligatorInputX.CausesValidation = false;
			this.m_LabelAlligatorInputX.ForeColor = System.Drawing.Color.White;
			this.m_LabelAlligatorInputX.Location = new System.Drawing.Point(24, 113);
			this.m_LabelAlligatorInputX.Name = "m_LabelAlligatorInputX";
			this.m_LabelAlligatorInputX.Size = new System.Drawing.Size(41, 13);
			this.m_LabelAlligatorInputX.TabIndex = 49;
			this.m_LabelAlligatorInputX.Text = "Input X";
			// 
			// m_ComboBoxAlligatorConditions
			// 
			this.m_ComboBoxAlligatorConditions.CausesValidation = false;
			this.m_ComboBoxAlligatorConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxAlligatorConditions.FormattingEnabled = true;
			this.m_ComboBoxAlligatorConditions.Location = new System.Drawing.Point(24, 16);
			this.m_ComboBoxAlligatorConditions.Name = "m_ComboBoxAlligatorConditions";
			this.m_ComboBoxAlligatorConditions.Size = new System.Drawing.Size(419, 21);
			this.m_ComboBoxAlligatorConditions.TabIndex = 1;
			this.m_ComboBoxAlligatorConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxAlligatorConditions_SelectedValueChanged);
			// 
			// m_GBAlligatorQueryIndicator
			// 
			this.m_GBAlligatorQueryIndicator.Controls.Add(this.m_RBAlligatorOpenInBar);
			this.m_GBAlligatorQueryIndicator.Controls.Add(this.m_RBAlligatorRealTime);
			this.m_GBAlligatorQueryIndicator.Location = new System.Drawing.Point(244, 35);
			this.m_GBAlligatorQueryIndicator.Name = "m_GBAlligatorQueryIndicator";
			this.m_GBAlligatorQueryIndicator.Size = new System.Drawing.Size(199, 27);
			this.m_GBAlligatorQueryIndicator.TabIndex = 3;
			this.m_GBAlligatorQueryIndicator.TabStop = false;
			// 
			// m_RBAlligatorOpenInBar
			// 
			this.m_RBAlligatorOpenInBar.AutoSize = true;
			this.m_RBAlligatorOpenInBar.Location = new System.Drawing.Point(10, 8);
			this.m_RBAlligatorOpenInBar.Name = "m_RBAlligatorOpenInBar";
			this.m_RBAlligatorOpenInBar.Size = new System.Drawing.Size(82, 17);
			this.m_RBAlligatorOpenInBar.TabIndex = 3;
			this.m_RBAlligatorOpenInBar.TabStop = true;
			this.m_RBAlligatorOpenInBar.Text = "Open In Bar";
			this.m_RBAlligatorOpenInBar.UseVisualStyleBackColor = true;
			this.m_RBAlligatorOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBAlligatorOpenInBar_CheckedChanged);
			// 
			// m_RBAlligatorRealTime
			// 
			this.m_RBAlligatorRealTime.AutoSize = true;
			this.m_RBAlligatorRealTime.Location = new System.Drawing.Point(119, 8);
			this.m_RBAlligatorRealTime.Name = "m_RBAlligatorRealTime";
			this.m_RBAlligatorRealTime.Size = new System.Drawing.Size(73, 17);
			this.m_RBAlligatorRealTime.TabIndex = 3;
			this.m_RBAlligatorRealTime.TabStop = true;
			this.m_RBAlligatorRealTime.Text = "Real Time";
			this.m_RBAlligatorRealTime.UseVisualStyleBackColor = true;
			// 
			// m_PanelMovAvg
			// 
			this.m_PanelMovAvg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_PanelMovAvg.Controls.Add(this.m_LabelOffset2);
			this.m_PanelMovAvg.Controls.Add(this.cLorvaDexTextBoxOffsetValue2);
			this.m_PanelMovAvg.Controls.Add(this.cLorvaDexTextBoxOffset1Value1);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelOffset1);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelApplyOnMovAvgTracker);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgTrackerApplyOn);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgConditions);
			this.m_PanelMovAvg.Controls.Add(this.m_TextBoxMovAvgNoOfBars);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgNoOfBars);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgY);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgY);
			this.m_PanelMovAvg.Controls.Add(this.m_TextBoxMovAvgPercentageZ);
			this.m_PanelMovAvg.Controls.Add(this.m_TextBoxMovAvgPeriodY);
			this.m_PanelMovAvg.Controls.Add(this.m_TextBoxMovAvgPeriodX);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgPercentage);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgX);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgX);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgDataFreq);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgInputY);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgInputX);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgPeriodY);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgInputY);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgPeriodX);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgDataFreq);
			this.m_PanelMovAvg.Controls.Add(this.m_LabelMovAvgInputX);
			this.m_PanelMovAvg.Controls.Add(this.m_GBMovAvgQueryIndicator);
			this.m_PanelMovAvg.Controls.Add(this.m_ComboBoxMovAvgOHLC);
			this.m_PanelMovAvg.Location = new System.Drawing.Point(69, 84);
			this.m_PanelMovAvg.Name = "m_PanelMovAvg";
			this.m_PanelMovAvg.Size = new System.Drawing.Size(75, 40);
			this.m_PanelMovAvg.TabIndex = 1;
			// 
			// m_LabelOffset2
			// 
			this.m_LabelOffset2.AutoSize = true;
			this.m_LabelOffset2.CausesValidation = false;
			this.m_LabelOffset2.ForeColor = System.Drawing.Color.White;
			this.m_LabelOffset2.Location = new System.Drawing.Point(327, 166);
			this.m_LabelOffset2.Name = "m_LabelOffset2";
			this.m_LabelOffset2.Size = new System.Drawing.Size(0, 13);
			this.m_LabelOffset2.TabIndex = 65;
			// 
			// cLorvaDexTextBoxOffsetValue2
			// 
			this.cLorvaDexTextBoxOffsetValue2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cLorvaDexTextBoxOffsetValue2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cLorvaDexTextBoxOffsetValue2.Location = new System.Drawing.Point(384, 158);
			this.cLorvaDexTextBoxOffsetValue2.MaxLength = 2;
			this.cLorvaDexTextBoxOffsetValue2.Name = "cLorvaDexTextBoxOffsetValue2";
			this.cLorvaDexTextBoxOffsetValue2.Size = new System.Drawing.Size(59, 21);
			this.cLorvaDexTextBoxOffsetValue2.TabIndex = 64;
			// 
			// cLorvaDexTextBoxOffset1Value1
			// 
			this.cLorvaDexTextBoxOffset1Value1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cLorvaDexTextBoxOffset1Value1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.cLorvaDexTextBoxOffset1Value1.Location = new System.Drawing.Point(84, 175);
			this.cLorvaDexTextBoxOffset1Value1.MaxLength = 2;
			this.cLorvaDexTextBoxOffset1Value1.Name = "cLorvaDexTextBoxOffset1Value1";
			this.cLorvaDexTextBoxOffset1Value1.Size = new System.Drawing.Size(59, 21);
			this.cLorvaDexTextBoxOffset1Value1.TabIndex = 63;
			// 
			// m_LabelOffset1
			// 
			this.m_LabelOffset1.AutoSize = true;
			this.m_LabelOffset1.CausesValidation = false;
			this.m_LabelOffset1.ForeColor = System.Drawing.Color.White;
			this.m_LabelOffset1.Location = new System.Drawing.Point(25, 180);
			this.m_LabelOffset1.Name = "m_LabelOffset1";
			this.m_LabelOffset1.Size = new System.Drawing.Size(41, 13);
			this.m_LabelOffset1.TabIndex = 62;
			this.m_LabelOffset1.Text = "Offset1";
			// 
			// m_LabelApplyOnMovAvgTracker
			// 
			this.m_LabelApplyOnMovAvgTracker.AutoSize = true;
			this.m_LabelApplyOnMovAvgTracker.CausesValidation = false;
			this.m_LabelApplyOnMovAvgTracker.ForeColor = System.Drawing.Color.White;
			this.m_LabelApplyOnMovAvgTracker.Location = new System.Drawing.Point(248, 139);
			this.m_LabelApplyOnMovAvgTracker.Name = "m_LabelApplyOnMovAvgTracker";
			this.m_LabelApplyOnMovAvgTracker.Size = new System.Drawing.Size(50, 13);
			this.m_LabelApplyOnMovAvgTracker.TabIndex = 61;
			this.m_LabelApplyOnMovAvgTracker.Text = "Apply On";
			// 
			// m_ComboBoxMovAvgTrackerApplyOn
			// 
			this.m_ComboBoxMovAvgTrackerApplyOn.CausesValidation = false;
			this.m_ComboBoxMovAvgTrackerApplyOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxMovAvgTrackerApplyOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxMovAvgTrackerApplyOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxMovAvgTrackerApplyOn.FormattingEnabled = true;
			this.m_ComboBoxMovAvgTrackerApplyOn.Location = new System.Drawing.Point(300, 135);
			this.m_ComboBoxMovAvgTrackerApplyOn.Name = "m_ComboBoxMovAvgTrackerApplyOn";
			this.m_ComboBoxMovAvgTrackerApplyOn.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxMovAvgTrackerApplyOn.TabIndex = 60;
			this.m_ComboBoxMovAvgTrackerApplyOn.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxMovAvgTrackerApplyOn_SelectedIndexChanged);
			// 
			// m_TextBoxMovAvgNoOfBars
			// 
			this.m_TextBoxMovAvgNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxMovAvgNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxMovAvgNoOfBars.Location = new System.Drawing.Point(84, 153);
			this.m_TextBoxMovAvgNoOfBars.MaxLength = 4;
			this.m_TextBoxMovAvgNoOfBars.Name = "m_TextBoxMovAvgNoOfBars";
			this.m_TextBoxMovAvgNoOfBars.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxMovAvgNoOfBars.TabIndex = 59;
			// 
			// m_LabelMovAvgNoOfBars
			// 
			this.m_LabelMovAvgNoOfBars.AutoSize = true;
			this.m_LabelMovAvgNoOfBars.CausesValidation = false;
			this.m_LabelMovAvgNoOfBars.ForeColor = System.Drawing.Color.White;
			this.m_LabelMovAvgNoOfBars.Location = new System.Drawing.Point(24, 157);
			this.m_LabelMovAvgNoOfBars.Name = "m_LabelMovAvgNoOfBars";
			this.m_LabelMovAvgNoOfBars.Size = new System.Drawing.Size(39, 13);
			this.m_LabelMovAvgNoOfBars.TabIndex = 58;
			this.m_LabelMovAvgNoOfBars.Text = "N Bars";
			// 
			// m_ComboBoxMovAvgY
			// 
			this.m_ComboBoxMovAvgY.CausesValidation = false;
			this.m_ComboBoxMovAvgY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxMovAvgY.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxMovAvgY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxMovAvgY.FormattingEnabled = true;
			this.m_ComboBoxMovAvgY.Location = new System.Drawing.Point(300, 64);
			this.m_ComboBoxMovAvgY.Name = "m_ComboBoxMovAvgY";
			this.m_ComboBoxMovAvgY.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxMovAvgY.TabIndex = 5;
			// 
			// m_LabelMovAvgY
			// 
			this.m_LabelMovAvgY.AutoSize = true;
			this.m_LabelMovAvgY.CausesValidation = false;
			this.m_LabelMovAvgY.ForeColor = System.Drawing.Color.White;
			this.m_LabelMovAvgY.Location = new System.Drawing.Point(241, 67);
			this.m_LabelMovAvgY.Name = "m_LabelMovAvgY";
			this.m_LabelMovAvgY.Size = new System.Drawing.Size(60, 13);
			this.m_LabelMovAvgY.TabIndex = 56;
			this.m_LabelMovAvgY.Text = "Mov.Avg Y";
			// 
			// m_TextBoxMovAvgPercentageZ
			// 
			this.m_TextBoxMovAvgPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxMovAvgPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxMovAvgPercentageZ.Location = new System.Drawing.Point(84, 131);
			this.m_TextBoxMovAvgPercentageZ.MaxLength = 4;
			this.m_TextBoxMovAvgPercentageZ.Name = "m_TextBoxMovAvgPercentageZ";
			this.m_TextBoxMovAvgPercentageZ.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxMovAvgPercentageZ.TabIndex = 10;
			// 
			// m_TextBoxMovAvgPeriodY
			// 
			this.m_TextBoxMovAvgPeriodY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxMovAvgPeriodY.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxMovAvgPeriodY.Location = new System.Drawing.Point(384, 110);
			this.m_TextBoxMovAvgPeriodY.MaxLength = 4;
			this.m_TextBoxMovAvgPeriodY.Name = "m_TextBoxMovAvgPeriodY";
			this.m_TextBoxMovAvgPeriodY.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxMovAvgPeriodY.TabIndex = 9;
			// 
			// m_TextBoxMovAvgPeriodX
			// 
			this.m_TextBoxMovAvgPeriodX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_TextBoxMovAvgPeriodX.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.m_TextBoxMovAvgPeriodX.Location = new System.Drawing.Point(84, 109);
			this.m_TextBoxMovAvgPeriodX.MaxLength = 4;
			this.m_TextBoxMovAvgPeriodX.Name = "m_TextBoxMovAvgPeriodX";
			this.m_TextBoxMovAvgPeriodX.Size = new System.Drawing.Size(59, 21);
			this.m_TextBoxMovAvgPeriodX.TabIndex = 8;
			// 
			// m_LabelMovAvgPercentage
			// 
			this.m_LabelMovAvgPercentage.AutoSize = true;
			this.m_LabelMovAvgPercentage.CausesValidation = false;
			this.m_LabelMovAvgPercentage.ForeColor = System.Drawing.Color.White;
			this.m_LabelMovAvgPercentage.Location = new System.Drawing.Point(24, 135);
			this.m_LabelMovAvgPercentage.Name = "m_LabelMovAvgPercentage";
			this.m_LabelMovAvgPercentage.Size = new System.Drawing.Size(25, 13);
			this.m_LabelMovAvgPercentage.TabIndex = 54;
			this.m_LabelMovAvgPercentage.Text = "Z %";
			// 
			// m_ComboBoxMovAvgX
			// 
			this.m_ComboBoxMovAvgX.CausesValidation = false;
			this.m_ComboBoxMovAvgX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxMovAvgX.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxMovAvgX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxMovAvgX.FormattingEnabled = true;
			this.m_ComboBoxMovAvgX.Location = new System.Drawing.Point(84, 63);
			this.m_ComboBoxMovAvgX.Name = "m_ComboBoxMovAvgX";
			this.m_ComboBoxMovAvgX.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxMovAvgX.TabIndex = 4;
			this.m_ComboBoxMovAvgX.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxMovAvgX_SelectedValueChanged);
			// 
			// m_LabelMovAvgX
			// 
			this.m_LabelMovAvgX.AutoSize = true;
			this.m_LabelMovAvgX.CausesValidation = false;
			this.m_LabelMovAvgX.ForeColor = System.Drawing.Color.White;
			this.m_LabelMovAvgX.Location = new System.Drawing.Point(24, 67);
			this.m_LabelMovAvgX.Name = "m_LabelMovAvgX";
			this.m_LabelMovAvgX.Size = new System.Drawing.Size(60, 13);
			this.m_LabelMovAvgX.TabIndex = 53;
			this.m_LabelMovAvgX.Text = "Mov.Avg X";
			// 
			// m_ComboBoxMovAvgDataFreq
			// 
			this.m_ComboBoxMovAvgDataFreq.CausesValidation = false;
			this.m_ComboBoxMovAvgDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxMovAvgDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ComboBoxMovAvgDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxMovAvgDataFreq.FormattingEnabled = true;
			this.m_ComboBoxMovAvgDataFreq.Location = new System.Drawing.Point(84, 40);
			this.m_ComboBoxMovAvgDataFreq.Name = "m_ComboBoxMovAvgDataFreq";
			this.m_ComboBoxMovAvgDataFreq.Size = new System.Drawing.Size(143, 21);
			this.m_ComboBoxMovAvgDataFreq.TabIndex = 2;
			// 
			// m_ComboBoxMovAvgInputY
			// 
			this.m_ComboBoxMovAvgInputY.CausesValidation = false;
			this.m_ComboBoxMovAvgInputY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ComboBoxMovAvgInputY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ComboBoxMovAvgInputY.FormattingEnabled = true;
			this.m_ComboBoxMovAvgInputY.Location = new System.Drawing.Point(384, 87);
			this.m_ComboBoxMovAvgInputY.Name = "m_ComboBoxMovAvgInputY";
			this.m_ComboBoxMovAvgInputY.Size = new System.Drawing.Size(59, 21);
			this.m_ComboBoxMovAvgInputY.TabIndex = 7;
			// 
			// m_ComboBoxMovAvgInputX
			// 
			this.m_ComboBoxMovAvgInputX.CausesValidation = false;
			this.m_ComboBoxMovAvgInputX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	}

        #endregion
	
	}
}
