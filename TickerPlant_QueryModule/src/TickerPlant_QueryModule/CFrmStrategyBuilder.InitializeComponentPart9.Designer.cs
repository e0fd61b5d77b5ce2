namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        private void InitializeComponentPart9()
        {
            this.m_LabelTRIXMovAvg.AutoSize = true;
            this.m_LabelTRIXMovAvg.CausesValidation = false;
            this.m_LabelTRIXMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelTRIXMovAvg.Location = new System.Drawing.Point(241, 67);
            this.m_LabelTRIXMovAvg.Name = "m_LabelTRIXMovAvg";
            this.m_LabelTRIXMovAvg.Size = new System.Drawing.Size(36, 13);
            this.m_LabelTRIXMovAvg.TabIndex = 56;
            this.m_LabelTRIXMovAvg.Text = "Signal";
            // 
            // m_TextBoxTRIXPercentageZ
            // 
            this.m_TextBoxTRIXPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxTRIXPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxTRIXPercentageZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxTRIXPercentageZ.MaxLength = 4;
            this.m_TextBoxTRIXPercentageZ.Name = "m_TextBoxTRIXPercentageZ";
            this.m_TextBoxTRIXPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxTRIXPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxTRIXMovAvgPeriod
            // 
            this.m_TextBoxTRIXMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxTRIXMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxTRIXMovAvgPeriod.Location = new System.Drawing.Point(384, 88);
            this.m_TextBoxTRIXMovAvgPeriod.MaxLength = 2;
            this.m_TextBoxTRIXMovAvgPeriod.Name = "m_TextBoxTRIXMovAvgPeriod";
            this.m_TextBoxTRIXMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxTRIXMovAvgPeriod.TabIndex = 7;
            // 
            // m_TextBoxTRIXPeriod
            // 
            this.m_TextBoxTRIXPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxTRIXPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxTRIXPeriod.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxTRIXPeriod.MaxLength = 4;
            this.m_TextBoxTRIXPeriod.Name = "m_TextBoxTRIXPeriod";
            this.m_TextBoxTRIXPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxTRIXPeriod.TabIndex = 4;
            // 
            // m_LabelTRIXPercentage
            // 
            this.m_LabelTRIXPercentage.AutoSize = true;
            this.m_LabelTRIXPercentage.CausesValidation = false;
            this.m_LabelTRIXPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelTRIXPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelTRIXPercentage.Name = "m_LabelTRIXPercentage";
            this.m_LabelTRIXPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelTRIXPercentage.TabIndex = 54;
            this.m_LabelTRIXPercentage.Text = "Z %";
            // 
            // m_ComboBoxTRIXDataFreq
            // 
            this.m_ComboBoxTRIXDataFreq.CausesValidation = false;
            this.m_ComboBoxTRIXDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxTRIXDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxTRIXDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxTRIXDataFreq.FormattingEnabled = true;
            this.m_ComboBoxTRIXDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxTRIXDataFreq.Name = "m_ComboBoxTRIXDataFreq";
            this.m_ComboBoxTRIXDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxTRIXDataFreq.TabIndex = 2;
            // 
            // m_LabelTRIXMovAvgPeriod
            // 
            this.m_LabelTRIXMovAvgPeriod.AutoSize = true;
            this.m_LabelTRIXMovAvgPeriod.CausesValidation = false;
            this.m_LabelTRIXMovAvgPeriod.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_LabelTRIXMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelTRIXMovAvgPeriod.Location = new System.Drawing.Point(300, 92);
            this.m_LabelTRIXMovAvgPeriod.Name = "m_LabelTRIXMovAvgPeriod";
            this.m_LabelTRIXMovAvgPeriod.Size = new System.Drawing.Size(69, 13);
            this.m_LabelTRIXMovAvgPeriod.TabIndex = 52;
            this.m_LabelTRIXMovAvgPeriod.Text = "Signal Period";
            // 
            // m_LabelTRIXPeriod
            // 
            this.m_LabelTRIXPeriod.AutoSize = true;
            this.m_LabelTRIXPeriod.CausesValidation = false;
            this.m_LabelTRIXPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelTRIXPeriod.Location = new System.Drawing.Point(24, 90);
            this.m_LabelTRIXPeriod.Name = "m_LabelTRIXPeriod";
            this.m_LabelTRIXPeriod.Size = new System.Drawing.Size(57, 13);
            this.m_LabelTRIXPeriod.TabIndex = 50;
            this.m_LabelTRIXPeriod.Text = "Trix Period";
            // 
            // m_LabelTRIXDataFreq
            // 
            this.m_LabelTRIXDataFreq.AutoSize = true;
            this.m_LabelTRIXDataFreq.CausesValidation = false;
            this.m_LabelTRIXDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelTRIXDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelTRIXDataFreq.Name = "m_LabelTRIXDataFreq";
            this.m_LabelTRIXDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelTRIXDataFreq.TabIndex = 48;
            this.m_LabelTRIXDataFreq.Text = "Data Freq";
            // 
            // m_PanelADX
            // 
            this.m_PanelADX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelADX.Controls.Add(this.m_TextBoxADXNoOfBars);
            this.m_PanelADX.Controls.Add(this.m_LabelADXNoOfBars);
            this.m_PanelADX.Controls.Add(this.m_TextBoxADXValue);
            this.m_PanelADX.Controls.Add(this.m_LabelADXValue);
            this.m_PanelADX.Controls.Add(this.m_ComboBoxADXConditions);
            this.m_PanelADX.Controls.Add(this.m_ComboBoxADXMovAvg);
            this.m_PanelADX.Controls.Add(this.m_LabelADXMovAvg);
            this.m_PanelADX.Controls.Add(this.m_TextBoxADXPercentageZ);
            this.m_PanelADX.Controls.Add(this.m_TextBoxADXMovAvgPeriod);
            this.m_PanelADX.Controls.Add(this.m_TextBoxADXPeriod);
            this.m_PanelADX.Controls.Add(this.m_LabelADXPercentage);
            this.m_PanelADX.Controls.Add(this.m_ComboBoxADXDataFreq);
            this.m_PanelADX.Controls.Add(this.m_LabelADXMovAvgPeriod);
            this.m_PanelADX.Controls.Add(this.m_LabelADXPeriod);
            this.m_PanelADX.Controls.Add(this.m_LabelADXDataFreq);
            this.m_PanelADX.Controls.Add(this.m_GBADXQueryIndicator);
            this.m_PanelADX.Location = new System.Drawing.Point(373, 55);
            this.m_PanelADX.Name = "m_PanelADX";
            this.m_PanelADX.Size = new System.Drawing.Size(50, 63);
            this.m_PanelADX.TabIndex = 1;
            // 
            // m_TextBoxADXNoOfBars
            // 
            this.m_TextBoxADXNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxADXNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxADXNoOfBars.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxADXNoOfBars.MaxLength = 4;
            this.m_TextBoxADXNoOfBars.Name = "m_TextBoxADXNoOfBars";
            this.m_TextBoxADXNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxADXNoOfBars.TabIndex = 9;
            // 
            // m_LabelADXNoOfBars
            // 
            this.m_LabelADXNoOfBars.AutoSize = true;
            this.m_LabelADXNoOfBars.CausesValidation = false;
            this.m_LabelADXNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelADXNoOfBars.Location = new System.Drawing.Point(24, 113);
            this.m_LabelADXNoOfBars.Name = "m_LabelADXNoOfBars";
            this.m_LabelADXNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelADXNoOfBars.TabIndex = 67;
            this.m_LabelADXNoOfBars.Text = "N Bars";
            // 
            // m_TextBoxADXValue
            // 
            this.m_TextBoxADXValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxADXValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxADXValue.Location = new System.Drawing.Point(384, 65);
            this.m_TextBoxADXValue.MaxLength = 3;
            this.m_TextBoxADXValue.Name = "m_TextBoxADXValue";
            this.m_TextBoxADXValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxADXValue.TabIndex = 64;
            // 
            // m_LabelADXValue
            // 
            this.m_LabelADXValue.AutoSize = true;
            this.m_LabelADXValue.CausesValidation = false;
            this.m_LabelADXValue.ForeColor = System.Drawing.Color.White;
            this.m_LabelADXValue.Location = new System.Drawing.Point(340, 69);
            this.m_LabelADXValue.Name = "m_LabelADXValue";
            this.m_LabelADXValue.Size = new System.Drawing.Size(34, 13);
            this.m_LabelADXValue.TabIndex = 65;
            this.m_LabelADXValue.Text = "Value";
            // 
            // m_ComboBoxADXConditions
            // 
            this.m_ComboBoxADXConditions.CausesValidation = false;
            this.m_ComboBoxADXConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxADXConditions.FormattingEnabled = true;
            this.m_ComboBoxADXConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxADXConditions.Name = "m_ComboBoxADXConditions";
            this.m_ComboBoxADXConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxADXConditions.TabIndex = 1;
            this.m_ComboBoxADXConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxADXConditions_SelectedValueChanged);
            // 
            // m_ComboBoxADXMovAvg
            // 
            this.m_ComboBoxADXMovAvg.CausesValidation = false;
            this.m_ComboBoxADXMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxADXMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxADXMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxADXMovAvg.FormattingEnabled = true;
            this.m_ComboBoxADXMovAvg.Location = new System.Drawing.Point(300, 65);
            this.m_ComboBoxADXMovAvg.Name = "m_ComboBoxADXMovAvg";
            this.m_ComboBoxADXMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxADXMovAvg.TabIndex = 6;
            this.m_ComboBoxADXMovAvg.Visible = false;
            // 
            // m_LabelADXMovAvg
            // 
            this.m_LabelADXMovAvg.AutoSize = true;
            this.m_LabelADXMovAvg.CausesValidation = false;
            this.m_LabelADXMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelADXMovAvg.Location = new System.Drawing.Point(241, 70);
            this.m_LabelADXMovAvg.Name = "m_LabelADXMovAvg";
            this.m_LabelADXMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelADXMovAvg.TabIndex = 56;
            this.m_LabelADXMovAvg.Text = "Mov.Avg";
            this.m_LabelADXMovAvg.Visible = false;
            // 
            // m_TextBoxADXPercentageZ
            // 
            this.m_TextBoxADXPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxADXPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxADXPercentageZ.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxADXPercentageZ.MaxLength = 4;
            this.m_TextBoxADXPercentageZ.Name = "m_TextBoxADXPercentageZ";
            this.m_TextBoxADXPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxADXPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxADXMovAvgPeriod
            // 
            this.m_TextBoxADXMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxADXMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxADXMovAvgPeriod.Location = new System.Drawing.Point(384, 88);
            this.m_TextBoxADXMovAvgPeriod.MaxLength = 2;
            this.m_TextBoxADXMovAvgPeriod.Name = "m_TextBoxADXMovAvgPeriod";
            this.m_TextBoxADXMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxADXMovAvgPeriod.TabIndex = 7;
            this.m_TextBoxADXMovAvgPeriod.Visible = false;
            // 
            // m_TextBoxADXPeriod
            // 
            this.m_TextBoxADXPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxADXPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxADXPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxADXPeriod.MaxLength = 4;
            this.m_TextBoxADXPeriod.Name = "m_TextBoxADXPeriod";
            this.m_TextBoxADXPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxADXPeriod.TabIndex = 4;
            // 
            // m_LabelADXPercentage
            // 
            this.m_LabelADXPercentage.AutoSize = true;
            this.m_LabelADXPercentage.CausesValidation = false;
            this.m_LabelADXPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelADXPercentage.Location = new System.Drawing.Point(24, 90);
            this.m_LabelADXPercentage.Name = "m_LabelADXPercentage";
            this.m_LabelADXPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelADXPercentage.TabIndex = 54;
            this.m_LabelADXPercentage.Text = "Z %";
            // 
            // m_ComboBoxADXDataFreq
            // 
            this.m_ComboBoxADXDataFreq.CausesValidation = false;
            this.m_ComboBoxADXDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxADXDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxADXDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxADXDataFreq.FormattingEnabled = true;
            this.m_ComboBoxADXDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxADXDataFreq.Name = "m_ComboBoxADXDataFreq";
            this.m_ComboBoxADXDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxADXDataFreq.TabIndex = 2;
            // 
            // m_LabelADXMovAvgPeriod
            // 
            this.m_LabelADXMovAvgPeriod.AutoSize = true;
            this.m_LabelADXMovAvgPeriod.CausesValidation = false;
            this.m_LabelADXMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelADXMovAvgPeriod.Location = new System.Drawing.Point(300, 92);
            this.m_LabelADXMovAvgPeriod.Name = "m_LabelADXMovAvgPeriod";
            this.m_LabelADXMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelADXMovAvgPeriod.TabIndex = 52;
            this.m_LabelADXMovAvgPeriod.Text = "Mov.Avg Period";
            this.m_LabelADXMovAvgPeriod.Visible = false;
            // 
            // m_LabelADXPeriod
            // 
            this.m_LabelADXPeriod.AutoSize = true;
            this.m_LabelADXPeriod.CausesValidation = false;
            this.m_LabelADXPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelADXPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelADXPeriod.Name = "m_LabelADXPeriod";
            this.m_LabelADXPeriod.Size = new System.Drawing.Size(62, 13);
            this.m_LabelADXPeriod.TabIndex = 50;
            this.m_LabelADXPeriod.Text = "ADX Period";
            // 
            // m_LabelADXDataFreq
            // 
            this.m_LabelADXDataFreq.AutoSize = true;
            this.m_LabelADXDataFreq.CausesValidation = false;
            this.m_LabelADXDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelADXDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelADXDataFreq.Name = "m_LabelADXDataFreq";
            this.m_LabelADXDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelADXDataFreq.TabIndex = 48;
            this.m_LabelADXDataFreq.Text = "Data Freq";
            // 
            // m_GBADXQueryIndicator
            // 
            this.m_GBADXQueryIndicator.Controls.Add(this.m_RBADXOpenInBar);
            this.m_GBADXQueryIndicator.Controls.Add(this.m_RBADXRealTime);
            this.m_GBADXQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBADXQueryIndicator.Name = "m_GBADXQueryIndicator";
            this.m_GBADXQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBADXQueryIndicator.TabIndex = 3;
            this.m_GBADXQueryIndicator.TabStop = false;
            // 
            // m_RBADXOpenInBar
            // 
            this.m_RBADXOpenInBar.AutoSize = true;
            this.m_RBADXOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBADXOpenInBar.Name = "m_RBADXOpenInBar";
            this.m_RBADXOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBADXOpenInBar.TabIndex = 3;
            this.m_RBADXOpenInBar.TabStop = true;
            this.m_RBADXOpenInBar.Text = "Open In Bar";
            this.m_RBADXOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBADXOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBADXOpenInBar_CheckedChanged);
            // 
            // m_RBADXRealTime
            // 
            this.m_RBADXRealTime.AutoSize = true;
            this.m_RBADXRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBADXRealTime.Name = "m_RBADXRealTime";
            this.m_RBADXRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBADXRealTime.TabIndex = 3;
            this.m_RBADXRealTime.TabStop = true;
            this.m_RBADXRealTime.Text = "Real Time";
            this.m_RBADXRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelCCI
            // 
            this.m_PanelCCI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelCCI.Controls.Add(this.m_TextBoxCCIValue);
            this.m_PanelCCI.Controls.Add(this.m_TextBoxCCINoOfBars);
            this.m_PanelCCI.Controls.Add(this.m_LabelCCINoOfBars);
            this.m_PanelCCI.Controls.Add(this.m_TextBoxCCIOverSoldZone);
            this.m_PanelCCI.Controls.Add(this.m_TextBoxCCIOverBoughtZone);
            this.m_PanelCCI.Controls.Add(this.m_LabelCCIOBOSZone);
            this.m_PanelCCI.Controls.Add(this.m_ComboBoxCCIMovAvg);
            this.m_PanelCCI.Controls.Add(this.m_LabelCCIMovAvg);
            this.m_PanelCCI.Controls.Add(this.m_TextBoxCCIPercentageZ);
            this.m_PanelCCI.Controls.Add(this.m_TextBoxCCIMovAvgPeriod);
            this.m_PanelCCI.Controls.Add(this.m_TextBoxCCIPeriod);
            this.m_PanelCCI.Controls.Add(this.m_LabelCCIPercentage);
            this.m_PanelCCI.Controls.Add(this.m_ComboBoxCCIDataFreq);
            this.m_PanelCCI.Controls.Add(this.m_LabelCCIMovAvgPeriod);
            this.m_PanelCCI.Controls.Add(this.m_LabelCCIPeriod);
            this.m_PanelCCI.Controls.Add(this.m_LabelCCIDataFreq);
            this.m_PanelCCI.Controls.Add(this.m_ComboBoxCCIConditions);
            this.m_PanelCCI.Controls.Add(this.m_GBCCIQueryIndicator);
            this.m_PanelCCI.Location = new System.Drawing.Point(18, 136);
            this.m_PanelCCI.Name = "m_PanelCCI";
            this.m_PanelCCI.Size = new System.Drawing.Size(10, 20);
            this.m_PanelCCI.TabIndex = 1;
            // 
            // m_TextBoxCCIValue
            // 
            this.m_TextBoxCCIValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCCIValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCCIValue.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxCCIValue.MaxLength = 7;
            this.m_TextBoxCCIValue.Name = "m_TextBoxCCIValue";
            this.m_TextBoxCCIValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCCIValue.TabIndex = 5;
            // 
            // m_TextBoxCCINoOfBars
            // 
            this.m_TextBoxCCINoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCCINoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCCINoOfBars.Location = new System.Drawing.Point(84, 131);
            this.m_TextBoxCCINoOfBars.MaxLength = 4;
            this.m_TextBoxCCINoOfBars.Name = "m_TextBoxCCINoOfBars";
            this.m_TextBoxCCINoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCCINoOfBars.TabIndex = 9;
            // 
            // m_LabelCCINoOfBars
            // 
            this.m_LabelCCINoOfBars.AutoSize = true;
            this.m_LabelCCINoOfBars.CausesValidation = false;
            this.m_LabelCCINoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelCCINoOfBars.Location = new System.Drawing.Point(24, 135);
            this.m_LabelCCINoOfBars.Name = "m_LabelCCINoOfBars";
            this.m_LabelCCINoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelCCINoOfBars.TabIndex = 66;
            this.m_LabelCCINoOfBars.Text = "N Bars";
            // 
            // m_TextBoxCCIOverSoldZone
            // 
            this.m_TextBoxCCIOverSoldZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCCIOverSoldZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCCIOverSoldZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxCCIOverSoldZone.MaxLength = 5;
            this.m_TextBoxCCIOverSoldZone.Name = "m_TextBoxCCIOverSoldZone";
            this.m_TextBoxCCIOverSoldZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCCIOverSoldZone.TabIndex = 5;
            // 
            // m_TextBoxCCIOverBoughtZone
            // 
            this.m_TextBoxCCIOverBoughtZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCCIOverBoughtZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCCIOverBoughtZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxCCIOverBoughtZone.MaxLength = 5;
            this.m_TextBoxCCIOverBoughtZone.Name = "m_TextBoxCCIOverBoughtZone";
            this.m_TextBoxCCIOverBoughtZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCCIOverBoughtZone.TabIndex = 5;
            // 
            // m_LabelCCIOBOSZone
            // 
            this.m_LabelCCIOBOSZone.AutoSize = true;
            this.m_LabelCCIOBOSZone.CausesValidation = false;
            this.m_LabelCCIOBOSZone.ForeColor = System.Drawing.Color.White;
            this.m_LabelCCIOBOSZone.Location = new System.Drawing.Point(24, 90);
            this.m_LabelCCIOBOSZone.Name = "m_LabelCCIOBOSZone";
            this.m_LabelCCIOBOSZone.Size = new System.Drawing.Size(50, 13);
            this.m_LabelCCIOBOSZone.TabIndex = 58;
            this.m_LabelCCIOBOSZone.Text = "OB Zone";
            // 
            // m_ComboBoxCCIMovAvg
            // 
            this.m_ComboBoxCCIMovAvg.CausesValidation = false;
            this.m_ComboBoxCCIMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCCIMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxCCIMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxCCIMovAvg.FormattingEnabled = true;
            this.m_ComboBoxCCIMovAvg.Location = new System.Drawing.Point(300, 65);
            this.m_ComboBoxCCIMovAvg.Name = "m_ComboBoxCCIMovAvg";
            this.m_ComboBoxCCIMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxCCIMovAvg.TabIndex = 6;
            // 
            // m_LabelCCIMovAvg
            // 
            this.m_LabelCCIMovAvg.AutoSize = true;
            this.m_LabelCCIMovAvg.CausesValidation = false;
            this.m_LabelCCIMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelCCIMovAvg.Location = new System.Drawing.Point(241, 69);
            this.m_LabelCCIMovAvg.Name = "m_LabelCCIMovAvg";
            this.m_LabelCCIMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelCCIMovAvg.TabIndex = 56;
            this.m_LabelCCIMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxCCIPercentageZ
            // 
            this.m_TextBoxCCIPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCCIPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCCIPercentageZ.Location = new System.Drawing.Point(84, 109);
            this.m_TextBoxCCIPercentageZ.MaxLength = 4;
            this.m_TextBoxCCIPercentageZ.Name = "m_TextBoxCCIPercentageZ";
            this.m_TextBoxCCIPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCCIPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxCCIMovAvgPeriod
            // 
            this.m_TextBoxCCIMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCCIMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCCIMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
            this.m_TextBoxCCIMovAvgPeriod.MaxLength = 2;
            this.m_TextBoxCCIMovAvgPeriod.Name = "m_TextBoxCCIMovAvgPeriod";
            this.m_TextBoxCCIMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCCIMovAvgPeriod.TabIndex = 7;
            // 
            // m_TextBoxCCIPeriod
            // 
            this.m_TextBoxCCIPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxCCIPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxCCIPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxCCIPeriod.MaxLength = 4;
            this.m_TextBoxCCIPeriod.Name = "m_TextBoxCCIPeriod";
            this.m_TextBoxCCIPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxCCIPeriod.TabIndex = 4;
            // 
            // m_LabelCCIPercentage
            // 
            this.m_LabelCCIPercentage.AutoSize = true;
            this.m_LabelCCIPercentage.CausesValidation = false;
            this.m_LabelCCIPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelCCIPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelCCIPercentage.Name = "m_LabelCCIPercentage";
            this.m_LabelCCIPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelCCIPercentage.TabIndex = 54;
            this.m_LabelCCIPercentage.Text = "Z %";
            // 
            // m_ComboBoxCCIDataFreq
            // 
            this.m_ComboBoxCCIDataFreq.CausesValidation = false;
            this.m_ComboBoxCCIDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCCIDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxCCIDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxCCIDataFreq.FormattingEnabled = true;
            this.m_ComboBoxCCIDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxCCIDataFreq.Name = "m_ComboBoxCCIDataFreq";
            this.m_ComboBoxCCIDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxCCIDataFreq.TabIndex = 2;
            // 
            // m_LabelCCIMovAvgPeriod
            // 
            this.m_LabelCCIMovAvgPeriod.AutoSize = true;
            this.m_LabelCCIMovAvgPeriod.CausesValidation = false;
            this.m_LabelCCIMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelCCIMovAvgPeriod.Location = new System.Drawing.Point(300, 93);
            this.m_LabelCCIMovAvgPeriod.Name = "m_LabelCCIMovAvgPeriod";
            this.m_LabelCCIMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelCCIMovAvgPeriod.TabIndex = 52;
            this.m_LabelCCIMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // m_LabelCCIPeriod
            // 
            this.m_LabelCCIPeriod.AutoSize = true;
            this.m_LabelCCIPeriod.CausesValidation = false;
            this.m_LabelCCIPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelCCIPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelCCIPeriod.Name = "m_LabelCCIPeriod";
            this.m_LabelCCIPeriod.Size = new System.Drawing.Size(57, 13);
            this.m_LabelCCIPeriod.TabIndex = 50;
            this.m_LabelCCIPeriod.Text = "CCI Period";
            // 
            // m_LabelCCIDataFreq
            // 
            this.m_LabelCCIDataFreq.AutoSize = true;
            this.m_LabelCCIDataFreq.CausesValidation = false;
            this.m_LabelCCIDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelCCIDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelCCIDataFreq.Name = "m_LabelCCIDataFreq";
            this.m_LabelCCIDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelCCIDataFreq.TabIndex = 48;
            this.m_LabelCCIDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxCCIConditions
            // 
            this.m_ComboBoxCCIConditions.CausesValidation = false;
            this.m_ComboBoxCCIConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCCIConditions.FormattingEnabled = true;
            this.m_ComboBoxCCIConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxCCIConditions.Name = "m_ComboBoxCCIConditions";
            this.m_ComboBoxCCIConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxCCIConditions.TabIndex = 1;
            this.m_ComboBoxCCIConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxCCIConditions_SelectedValueChanged);
            // 
            // m_GBCCIQueryIndicator
            // 
            this.m_GBCCIQueryIndicator.Controls.Add(this.m_RBCCIOpenInBar);
            this.m_GBCCIQueryIndicator.Controls.Add(this.m_RBCCIRealTime);
            this.m_GBCCIQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBCCIQueryIndicator.Name = "m_GBCCIQueryIndicator";
            this.m_GBCCIQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBCCIQueryIndicator.TabIndex = 3;
            this.m_GBCCIQueryIndicator.TabStop = false;
            // 
            // m_RBCCIOpenInBar
            // 
            this.m_RBCCIOpenInBar.AutoSize = true;
            this.m_RBCCIOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBCCIOpenInBar.Name = "m_RBCCIOpenInBar";
            this.m_RBCCIOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBCCIOpenInBar.TabIndex = 3;
            this.m_RBCCIOpenInBar.TabStop = true;
            this.m_RBCCIOpenInBar.Text = "Open In Bar";
            this.m_RBCCIOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBCCIOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBCCIOpenInBar_CheckedChanged);
            // 
            // m_RBCCIRealTime
            // 
            this.m_RBCCIRealTime.AutoSize = true;
            this.m_RBCCIRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBCCIRealTime.Name = "m_RBCCIRealTime";
            this.m_RBCCIRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBCCIRealTime.TabIndex = 3;
            this.m_RBCCIRealTime.TabStop = true;
            this.m_RBCCIRealTime.Text = "Real Time";
            this.m_RBCCIRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelWilliams
            // 
            this.m_PanelWilliams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelWilliams.Controls.Add(this.m_TextBoxWilliamsValue);
            this.m_PanelWilliams.Controls.Add(this.m_TextBoxWilliamsNoOfBars);
            this.m_PanelWilliams.Controls.Add(this.m_LabelWilliamsNoOfBars);
            this.m_PanelWilliams.Controls.Add(this.m_TextBoxWilliamsOverSoldZone);
            this.m_PanelWilliams.Controls.Add(this.m_TextBoxWilliamsOverBoughtZone);
            this.m_PanelWilliams.Controls.Add(this.m_LabelWilliamsOBOSZone);
            this.m_PanelWilliams.Controls.Add(this.m_ComboBoxWilliamsMovAvg);
            this.m_PanelWilliams.Controls.Add(this.m_LabelWilliamsMovAvg);
            this.m_PanelWilliams.Controls.Add(this.m_TextBoxWilliamsPercentageZ);
            this.m_PanelWilliams.Controls.Add(this.m_TextBoxWilliamsMovAvgPeriod);
            this.m_PanelWilliams.Controls.Add(this.m_TextBoxWilliamsPeriod);
            this.m_PanelWilliams.Controls.Add(this.m_LabelWilliamsPercentage);
            this.m_PanelWilliams.Controls.Add(this.m_ComboBoxWilliamsDataFreq);
            this.m_PanelWilliams.Controls.Add(this.m_LabelWilliamsMovAvgPeriod);
            this.m_PanelWilliams.Controls.Add(this.m_LabelWilliamsPeriod);
            this.m_PanelWilliams.Controls.Add(this.m_LabelWilliamsDataFreq);
            this.m_PanelWilliams.Controls.Add(this.m_ComboBoxWilliamsConditions);
            this.m_PanelWilliams.Controls.Add(this.m_GBWilliamsQueryIndicator);
            this.m_PanelWilliams.Location = new System.Drawing.Point(340, 182);
            this.m_PanelWilliams.Name = "m_PanelWilliams";
            this.m_PanelWilliams.Size = new System.Drawing.Size(66, 25);
            this.m_PanelWilliams.TabIndex = 1;
            // 
            // m_TextBoxWilliamsValue
            // 
            this.m_TextBoxWilliamsValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxWilliamsValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxWilliamsValue.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxWilliamsValue.MaxLength = 5;
            this.m_TextBoxWilliamsValue.Name = "m_TextBoxWilliamsValue";
            this.m_TextBoxWilliamsValue.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxWilliamsValue.TabIndex = 5;
            // 
            // m_TextBoxWilliamsNoOfBars
            // 
            this.m_TextBoxWilliamsNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxWilliamsNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxWilliamsNoOfBars.Location = new System.Drawing.Point(84, 130);
            this.m_TextBoxWilliamsNoOfBars.MaxLength = 4;
            this.m_TextBoxWilliamsNoOfBars.Name = "m_TextBoxWilliamsNoOfBars";
            this.m_TextBoxWilliamsNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxWilliamsNoOfBars.TabIndex = 9;
            // 
            // m_LabelWilliamsNoOfBars
            // 
            this.m_LabelWilliamsNoOfBars.AutoSize = true;
            this.m_LabelWilliamsNoOfBars.CausesValidation = false;
            this.m_LabelWilliamsNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelWilliamsNoOfBars.Location = new System.Drawing.Point(24, 134);
            this.m_LabelWilliamsNoOfBars.Name = "m_LabelWilliamsNoOfBars";
            this.m_LabelWilliamsNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelWilliamsNoOfBars.TabIndex = 70;
            this.m_LabelWilliamsNoOfBars.Text = "N Bars";
            // 
            // m_TextBoxWilliamsOverSoldZone
            // 
            this.m_TextBoxWilliamsOverSoldZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxWilliamsOverSoldZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxWilliamsOverSoldZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxWilliamsOverSoldZone.MaxLength = 5;
            this.m_TextBoxWilliamsOverSoldZone.Name = "m_TextBoxWilliamsOverSoldZone";
            this.m_TextBoxWilliamsOverSoldZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxWilliamsOverSoldZone.TabIndex = 5;
            // 
            // m_TextBoxWilliamsOverBoughtZone
            // 
            this.m_TextBoxWilliamsOverBoughtZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxWilliamsOverBoughtZone.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxWilliamsOverBoughtZone.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxWilliamsOverBoughtZone.MaxLength = 5;
            this.m_TextBoxWilliamsOverBoughtZone.Name = "m_TextBoxWilliamsOverBoughtZone";
            this.m_TextBoxWilliamsOverBoughtZone.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxWilliamsOverBoughtZone.TabIndex = 5;
            // 
            // m_LabelWilliamsOBOSZone
            // 
            this.m_LabelWilliamsOBOSZone.AutoSize = true;
            this.m_LabelWilliamsOBOSZone.CausesValidation = false;
            this.m_LabelWilliamsOBOSZone.ForeColor = System.Drawing.Color.White;
            this.m_LabelWilliamsOBOSZone.Location = new System.Drawing.Point(24, 90);
            this.m_LabelWilliamsOBOSZone.Name = "m_LabelWilliamsOBOSZone";
            this.m_LabelWilliamsOBOSZone.Size = new System.Drawing.Size(50, 13);
            this.m_LabelWilliamsOBOSZone.TabIndex = 58;
            this.m_LabelWilliamsOBOSZone.Text = "OB Zone";
            // 
            // m_ComboBoxWilliamsMovAvg
            // 
            this.m_ComboBoxWilliamsMovAvg.CausesValidation = false;
            this.m_ComboBoxWilliamsMovAvg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWilliamsMovAvg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxWilliamsMovAvg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxWilliamsMovAvg.FormattingEnabled = true;
            this.m_ComboBoxWilliamsMovAvg.Location = new System.Drawing.Point(300, 64);
            this.m_ComboBoxWilliamsMovAvg.Name = "m_ComboBoxWilliamsMovAvg";
            this.m_ComboBoxWilliamsMovAvg.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxWilliamsMovAvg.TabIndex = 6;
            // 
            // m_LabelWilliamsMovAvg
            // 
            this.m_LabelWilliamsMovAvg.AutoSize = true;
            this.m_LabelWilliamsMovAvg.CausesValidation = false;
            this.m_LabelWilliamsMovAvg.ForeColor = System.Drawing.Color.White;
            this.m_LabelWilliamsMovAvg.Location = new System.Drawing.Point(241, 67);
            this.m_LabelWilliamsMovAvg.Name = "m_LabelWilliamsMovAvg";
            this.m_LabelWilliamsMovAvg.Size = new System.Drawing.Size(50, 13);
            this.m_LabelWilliamsMovAvg.TabIndex = 56;
            this.m_LabelWilliamsMovAvg.Text = "Mov.Avg";
            // 
            // m_TextBoxWilliamsPercentageZ
            // 
            this.m_TextBoxWilliamsPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxWilliamsPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxWilliamsPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxWilliamsPercentageZ.MaxLength = 4;
            this.m_TextBoxWilliamsPercentageZ.Name = "m_TextBoxWilliamsPercentageZ";
            this.m_TextBoxWilliamsPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxWilliamsPercentageZ.TabIndex = 8;
            // 
            // m_TextBoxWilliamsMovAvgPeriod
            // 
            this.m_TextBoxWilliamsMovAvgPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxWilliamsMovAvgPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxWilliamsMovAvgPeriod.Location = new System.Drawing.Point(384, 89);
            this.m_TextBoxWilliamsMovAvgPeriod.MaxLength = 2;
            this.m_TextBoxWilliamsMovAvgPeriod.Name = "m_TextBoxWilliamsMovAvgPeriod";
            this.m_TextBoxWilliamsMovAvgPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxWilliamsMovAvgPeriod.TabIndex = 7;
            // 
            // m_TextBoxWilliamsPeriod
            // 
            this.m_TextBoxWilliamsPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxWilliamsPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxWilliamsPeriod.Location = new System.Drawing.Point(84, 63);
            this.m_TextBoxWilliamsPeriod.MaxLength = 4;
            this.m_TextBoxWilliamsPeriod.Name = "m_TextBoxWilliamsPeriod";
            this.m_TextBoxWilliamsPeriod.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxWilliamsPeriod.TabIndex = 4;
            // 
            // m_LabelWilliamsPercentage
            // 
            this.m_LabelWilliamsPercentage.AutoSize = true;
            this.m_LabelWilliamsPercentage.CausesValidation = false;
            this.m_LabelWilliamsPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelWilliamsPercentage.Location = new System.Drawing.Point(24, 113);
            this.m_LabelWilliamsPercentage.Name = "m_LabelWilliamsPercentage";
            this.m_LabelWilliamsPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelWilliamsPercentage.TabIndex = 54;
            this.m_LabelWilliamsPercentage.Text = "Z %";
            // 
            // m_ComboBoxWilliamsDataFreq
            // 
            this.m_ComboBoxWilliamsDataFreq.CausesValidation = false;
            this.m_ComboBoxWilliamsDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWilliamsDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxWilliamsDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxWilliamsDataFreq.FormattingEnabled = true;
            this.m_ComboBoxWilliamsDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxWilliamsDataFreq.Name = "m_ComboBoxWilliamsDataFreq";
            this.m_ComboBoxWilliamsDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxWilliamsDataFreq.TabIndex = 2;
            // 
            // m_LabelWilliamsMovAvgPeriod
            // 
            this.m_LabelWilliamsMovAvgPeriod.AutoSize = true;
            this.m_LabelWilliamsMovAvgPeriod.CausesValidation = false;
            this.m_LabelWilliamsMovAvgPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelWilliamsMovAvgPeriod.Location = new System.Drawing.Point(299, 93);
            this.m_LabelWilliamsMovAvgPeriod.Name = "m_LabelWilliamsMovAvgPeriod";
            this.m_LabelWilliamsMovAvgPeriod.Size = new System.Drawing.Size(83, 13);
            this.m_LabelWilliamsMovAvgPeriod.TabIndex = 52;
            this.m_LabelWilliamsMovAvgPeriod.Text = "Mov.Avg Period";
            // 
            // m_LabelWilliamsPeriod
            // 
            this.m_LabelWilliamsPeriod.AutoSize = true;
            this.m_LabelWilliamsPeriod.CausesValidation = false;
            this.m_LabelWilliamsPeriod.ForeColor = System.Drawing.Color.White;
            this.m_LabelWilliamsPeriod.Location = new System.Drawing.Point(24, 67);
            this.m_LabelWilliamsPeriod.Name = "m_LabelWilliamsPeriod";
            this.m_LabelWilliamsPeriod.Size = new System.Drawing.Size(54, 13);
            this.m_LabelWilliamsPeriod.TabIndex = 50;
            this.m_LabelWilliamsPeriod.Text = "W. Period";
            // 
            // m_LabelWilliamsDataFreq
            // 
            this.m_LabelWilliamsDataFreq.AutoSize = true;
            this.m_LabelWilliamsDataFreq.CausesValidation = false;
            this.m_LabelWilliamsDataFreq.ForeColor = System.Drawing.Color.White;
            this.m_LabelWilliamsDataFreq.Location = new System.Drawing.Point(24, 44);
            this.m_LabelWilliamsDataFreq.Name = "m_LabelWilliamsDataFreq";
            this.m_LabelWilliamsDataFreq.Size = new System.Drawing.Size(54, 13);
            this.m_LabelWilliamsDataFreq.TabIndex = 48;
            this.m_LabelWilliamsDataFreq.Text = "Data Freq";
            // 
            // m_ComboBoxWilliamsConditions
            // 
            this.m_ComboBoxWilliamsConditions.CausesValidation = false;
            this.m_ComboBoxWilliamsConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWilliamsConditions.FormattingEnabled = true;
            this.m_ComboBoxWilliamsConditions.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBoxWilliamsConditions.Name = "m_ComboBoxWilliamsConditions";
            this.m_ComboBoxWilliamsConditions.Size = new System.Drawing.Size(419, 21);
            this.m_ComboBoxWilliamsConditions.TabIndex = 1;
            this.m_ComboBoxWilliamsConditions.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxWilliamsConditions_SelectedValueChanged);
            // 
            // m_GBWilliamsQueryIndicator
            // 
            this.m_GBWilliamsQueryIndicator.Controls.Add(this.m_RBWilliamsOpenInBar);
            this.m_GBWilliamsQueryIndicator.Controls.Add(this.m_RBWilliamsRealTime);
            this.m_GBWilliamsQueryIndicator.Location = new System.Drawing.Point(244, 35);
            this.m_GBWilliamsQueryIndicator.Name = "m_GBWilliamsQueryIndicator";
            this.m_GBWilliamsQueryIndicator.Size = new System.Drawing.Size(199, 27);
            this.m_GBWilliamsQueryIndicator.TabIndex = 3;
            this.m_GBWilliamsQueryIndicator.TabStop = false;
            // 
            // m_RBWilliamsOpenInBar
            // 
            this.m_RBWilliamsOpenInBar.AutoSize = true;
            this.m_RBWilliamsOpenInBar.Location = new System.Drawing.Point(10, 8);
            this.m_RBWilliamsOpenInBar.Name = "m_RBWilliamsOpenInBar";
            this.m_RBWilliamsOpenInBar.Size = new System.Drawing.Size(82, 17);
            this.m_RBWilliamsOpenInBar.TabIndex = 3;
            this.m_RBWilliamsOpenInBar.TabStop = true;
            this.m_RBWilliamsOpenInBar.Text = "Open In Bar";
            this.m_RBWilliamsOpenInBar.UseVisualStyleBackColor = true;
            this.m_RBWilliamsOpenInBar.CheckedChanged += new System.EventHandler(this.m_RBWilliamsOpenInBar_CheckedChanged);
            // 
            // m_RBWilliamsRealTime
            // 
            this.m_RBWilliamsRealTime.AutoSize = true;
            this.m_RBWilliamsRealTime.Location = new System.Drawing.Point(119, 8);
            this.m_RBWilliamsRealTime.Name = "m_RBWilliamsRealTime";
            this.m_RBWilliamsRealTime.Size = new System.Drawing.Size(73, 17);
            this.m_RBWilliamsRealTime.TabIndex = 3;
            this.m_RBWilliamsRealTime.TabStop = true;
            this.m_RBWilliamsRealTime.Text = "Real Time";
            this.m_RBWilliamsRealTime.UseVisualStyleBackColor = true;
            // 
            // m_PanelParabolicSAR
            // 
            this.m_PanelParabolicSAR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelParabolicSAR.Controls.Add(this.m_TextBoxParaSARNoOfBars);
            this.m_PanelParabolicSAR.Controls.Add(this.m_LabelParaSARNoOfBars);
            this.m_PanelParabolicSAR.Controls.Add(this.m_TextBoxParaSARMaxAcc);
            this.m_PanelParabolicSAR.Controls.Add(this.m_LabelParaSARMaxAcc);
            this.m_PanelParabolicSAR.Controls.Add(this.m_TextBoxParaSARAccStep);
            this.m_PanelParabolicSAR.Controls.Add(this.m_LabelParaSARAccStep);
            this.m_PanelParabolicSAR.Controls.Add(this.m_TextBoxParaSARMinAcc);
            this.m_PanelParabolicSAR.Controls.Add(this.m_LabelParaSARMinAcc);
            this.m_PanelParabolicSAR.Controls.Add(this.m_TextBoxParaSARPercentageZ);
            this.m_PanelParabolicSAR.Controls.Add(this.m_LabelParaSARPercentage);
            this.m_PanelParabolicSAR.Controls.Add(this.m_ComboBoxParaSARDataFreq);
            this.m_PanelParabolicSAR.Controls.Add(this.m_ComboBoxParaSARFieldType);
            this.m_PanelParabolicSAR.Controls.Add(this.m_LabelParaSARDataFreq);
            this.m_PanelParabolicSAR.Controls.Add(this.m_LabelParaSARFieldType);
            this.m_PanelParabolicSAR.Controls.Add(this.m_ComboBoxParaSARConditions);
            this.m_PanelParabolicSAR.Controls.Add(this.m_GBParaSARQueryIndicator);
            this.m_PanelParabolicSAR.Location = new System.Drawing.Point(373, 82);
            this.m_PanelParabolicSAR.Name = "m_PanelParabolicSAR";
            this.m_PanelParabolicSAR.Size = new System.Drawing.Size(50, 28);
            this.m_PanelParabolicSAR.TabIndex = 1;
            // 
            // m_TextBoxParaSARNoOfBars
            // 
            this.m_TextBoxParaSARNoOfBars.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxParaSARNoOfBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxParaSARNoOfBars.Location = new System.Drawing.Point(84, 130);
            this.m_TextBoxParaSARNoOfBars.MaxLength = 4;
            this.m_TextBoxParaSARNoOfBars.Name = "m_TextBoxParaSARNoOfBars";
            this.m_TextBoxParaSARNoOfBars.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxParaSARNoOfBars.TabIndex = 9;
            // 
            // m_LabelParaSARNoOfBars
            // 
            this.m_LabelParaSARNoOfBars.AutoSize = true;
            this.m_LabelParaSARNoOfBars.CausesValidation = false;
            this.m_LabelParaSARNoOfBars.ForeColor = System.Drawing.Color.White;
            this.m_LabelParaSARNoOfBars.Location = new System.Drawing.Point(24, 134);
            this.m_LabelParaSARNoOfBars.Name = "m_LabelParaSARNoOfBars";
            this.m_LabelParaSARNoOfBars.Size = new System.Drawing.Size(39, 13);
            this.m_LabelParaSARNoOfBars.TabIndex = 72;
            this.m_LabelParaSARNoOfBars.Text = "N Bars";
            // 
            // m_TextBoxParaSARMaxAcc
            // 
            this.m_TextBoxParaSARMaxAcc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxParaSARMaxAcc.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxParaSARMaxAcc.Location = new System.Drawing.Point(384, 88);
            this.m_TextBoxParaSARMaxAcc.MaxLength = 4;
            this.m_TextBoxParaSARMaxAcc.Name = "m_TextBoxParaSARMaxAcc";
            this.m_TextBoxParaSARMaxAcc.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxParaSARMaxAcc.TabIndex = 7;
            // 
            // m_LabelParaSARMaxAcc
            // 
            this.m_LabelParaSARMaxAcc.AutoSize = true;
            this.m_LabelParaSARMaxAcc.CausesValidation = false;
            this.m_LabelParaSARMaxAcc.ForeColor = System.Drawing.Color.White;
            this.m_LabelParaSARMaxAcc.Location = new System.Drawing.Point(325, 92);
            this.m_LabelParaSARMaxAcc.Name = "m_LabelParaSARMaxAcc";
            this.m_LabelParaSARMaxAcc.Size = new System.Drawing.Size(49, 13);
            this.m_LabelParaSARMaxAcc.TabIndex = 69;
            this.m_LabelParaSARMaxAcc.Text = "Max Acc";
            // 
            // m_TextBoxParaSARAccStep
            // 
            this.m_TextBoxParaSARAccStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxParaSARAccStep.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxParaSARAccStep.Location = new System.Drawing.Point(84, 86);
            this.m_TextBoxParaSARAccStep.MaxLength = 4;
            this.m_TextBoxParaSARAccStep.Name = "m_TextBoxParaSARAccStep";
            this.m_TextBoxParaSARAccStep.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxParaSARAccStep.TabIndex = 5;
            // 
            // m_LabelParaSARAccStep
            // 
            this.m_LabelParaSARAccStep.AutoSize = true;
            this.m_LabelParaSARAccStep.CausesValidation = false;
            this.m_LabelParaSARAccStep.ForeColor = System.Drawing.Color.White;
            this.m_LabelParaSARAccStep.Location = new System.Drawing.Point(24, 90);
            this.m_LabelParaSARAccStep.Name = "m_LabelParaSARAccStep";
            this.m_LabelParaSARAccStep.Size = new System.Drawing.Size(51, 13);
            this.m_LabelParaSARAccStep.TabIndex = 67;
            this.m_LabelParaSARAccStep.Text = "Acc Step";
            // 
            // m_TextBoxParaSARMinAcc
            // 
            this.m_TextBoxParaSARMinAcc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxParaSARMinAcc.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxParaSARMinAcc.Location = new System.Drawing.Point(384, 65);
            this.m_TextBoxParaSARMinAcc.MaxLength = 4;
            this.m_TextBoxParaSARMinAcc.Name = "m_TextBoxParaSARMinAcc";
            this.m_TextBoxParaSARMinAcc.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxParaSARMinAcc.TabIndex = 6;
            // 
            // m_LabelParaSARMinAcc
            // 
            this.m_LabelParaSARMinAcc.AutoSize = true;
            this.m_LabelParaSARMinAcc.CausesValidation = false;
            this.m_LabelParaSARMinAcc.ForeColor = System.Drawing.Color.White;
            this.m_LabelParaSARMinAcc.Location = new System.Drawing.Point(325, 69);
            this.m_LabelParaSARMinAcc.Name = "m_LabelParaSARMinAcc";
            this.m_LabelParaSARMinAcc.Size = new System.Drawing.Size(46, 13);
            this.m_LabelParaSARMinAcc.TabIndex = 65;
            this.m_LabelParaSARMinAcc.Text = "Min Acc";
            // 
            // m_TextBoxParaSARPercentageZ
            // 
            this.m_TextBoxParaSARPercentageZ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxParaSARPercentageZ.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxParaSARPercentageZ.Location = new System.Drawing.Point(84, 108);
            this.m_TextBoxParaSARPercentageZ.MaxLength = 4;
            this.m_TextBoxParaSARPercentageZ.Name = "m_TextBoxParaSARPercentageZ";
            this.m_TextBoxParaSARPercentageZ.Size = new System.Drawing.Size(59, 21);
            this.m_TextBoxParaSARPercentageZ.TabIndex = 8;
            // 
            // m_LabelParaSARPercentage
            // 
            this.m_LabelParaSARPercentage.AutoSize = true;
            this.m_LabelParaSARPercentage.CausesValidation = false;
            this.m_LabelParaSARPercentage.ForeColor = System.Drawing.Color.White;
            this.m_LabelParaSARPercentage.Location = new System.Drawing.Point(24, 112);
            this.m_LabelParaSARPercentage.Name = "m_LabelParaSARPercentage";
            this.m_LabelParaSARPercentage.Size = new System.Drawing.Size(25, 13);
            this.m_LabelParaSARPercentage.TabIndex = 64;
            this.m_LabelParaSARPercentage.Text = "Z %";
            // 
            // m_ComboBoxParaSARDataFreq
            // 
            this.m_ComboBoxParaSARDataFreq.CausesValidation = false;
            this.m_ComboBoxParaSARDataFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxParaSARDataFreq.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_ComboBoxParaSARDataFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxParaSARDataFreq.FormattingEnabled = true;
            this.m_ComboBoxParaSARDataFreq.Location = new System.Drawing.Point(84, 40);
            this.m_ComboBoxParaSARDataFreq.Name = "m_ComboBoxParaSARDataFreq";
            this.m_ComboBoxParaSARDataFreq.Size = new System.Drawing.Size(143, 21);
            this.m_ComboBoxParaSARDataFreq.TabIndex = 2;
            // 
            // m_ComboBoxParaSARFieldType
            // 
            this.m_ComboBoxParaSARFieldType.CausesValidation = false;
            this.m_ComboBoxParaSARFieldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxParaSARFieldType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboBoxParaSARFieldType.FormattingEnabled = true;
            this.m_ComboBoxParaSARFieldType.Location = new System.Drawing.Point(84, 63);
            this.m_ComboBoxParaSARFieldType.Name = "m_ComboBoxParaSARFieldType";
            this.m_ComboBoxParaSARFieldType.Size = new System.Drawing.Size(59, 21);
            this.m_ComboBoxParaSARFieldType.TabIndex = 4;
            // 
            // m_LabelParaSARDataFreq
            // 
            this.m_LabelParaSARDataFreq.AutoSize = true;
            this.m_LabelParaSARDataFreq.CausesValidation = false;
            this.m_LabelParaSARDataFreq.ForeColor = System.Drawing.Color.White;
        }
    }
}
