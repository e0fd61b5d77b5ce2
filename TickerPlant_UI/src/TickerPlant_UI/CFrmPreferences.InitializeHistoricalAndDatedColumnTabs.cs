/*
 * Sets the layout, text and event handlers for the report pickers, the historical expiry tab and
 * five dated-column rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences : System.Windows.Forms.Form
    {
        #region Component Part6
        /// <summary>
        /// Every control it touches must already be constructed, because it only assigns properties
        /// and wires events.
        /// </summary>
        void InitializeComponentPart6()
        {
            this.m_TPComboBoxDumpForexReport.Name = "m_TPComboBoxDumpForexReport";
            this.m_TPComboBoxDumpForexReport.ShowSelection = false;
            this.m_TPComboBoxDumpForexReport.Size = new System.Drawing.Size(140, 22);
            this.m_TPComboBoxDumpForexReport.TabIndex = 18;
            this.m_TPComboBoxDumpForexReport.Text = "Select Reports";
            this.m_TPComboBoxDumpForexReport.ValueSeparator = ", ";
            this.m_TPComboBoxDumpForexReport.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxDumpForexReport_CheckStateChanged);
            // 
            // m_LabelSelectReport
            // 
            this.m_LabelSelectReport.AutoSize = true;
            this.m_LabelSelectReport.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectReport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectReport.Location = new System.Drawing.Point(6, 253);
            this.m_LabelSelectReport.Name = "m_LabelSelectReport";
            this.m_LabelSelectReport.Size = new System.Drawing.Size(79, 13);
            this.m_LabelSelectReport.TabIndex = 21;
            this.m_LabelSelectReport.Text = "Select Report :";
            // 
            // m_LabelSelectDateTime
            // 
            this.m_LabelSelectDateTime.AutoSize = true;
            this.m_LabelSelectDateTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDateTime.Location = new System.Drawing.Point(6, 58);
            this.m_LabelSelectDateTime.Name = "m_LabelSelectDateTime";
            this.m_LabelSelectDateTime.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTime.TabIndex = 20;
            this.m_LabelSelectDateTime.Text = "Select Time 1:";
            // 
            // m_TPDateTimeExcelDump
            // 
            this.m_TPDateTimeExcelDump.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDump.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDump.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimeExcelDump.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDump.Location = new System.Drawing.Point(100, 52);
            this.m_TPDateTimeExcelDump.Name = "m_TPDateTimeExcelDump";
            this.m_TPDateTimeExcelDump.ShowUpDown = true;
            this.m_TPDateTimeExcelDump.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDump.TabIndex = 19;
            this.m_TPDateTimeExcelDump.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelSelectMarketwatchPortfolio
            // 
            this.m_LabelSelectMarketwatchPortfolio.AutoSize = true;
            this.m_LabelSelectMarketwatchPortfolio.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectMarketwatchPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectMarketwatchPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectMarketwatchPortfolio.Location = new System.Drawing.Point(6, 224);
            this.m_LabelSelectMarketwatchPortfolio.Name = "m_LabelSelectMarketwatchPortfolio";
            this.m_LabelSelectMarketwatchPortfolio.Size = new System.Drawing.Size(86, 13);
            this.m_LabelSelectMarketwatchPortfolio.TabIndex = 4;
            this.m_LabelSelectMarketwatchPortfolio.Text = "Select Portfolio :";
            // 
            // m_ComboMarketWatchPortfolio
            // 
            this.m_ComboMarketWatchPortfolio.CheckOnClick = true;
            this.m_ComboMarketWatchPortfolio.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ComboMarketWatchPortfolio.DropDownHeight = 1;
            this.m_ComboMarketWatchPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboMarketWatchPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboMarketWatchPortfolio.FormattingEnabled = true;
            this.m_ComboMarketWatchPortfolio.IntegralHeight = false;
            this.m_ComboMarketWatchPortfolio.Location = new System.Drawing.Point(98, 225);
            this.m_ComboMarketWatchPortfolio.MaxDropDownItems = 20;
            this.m_ComboMarketWatchPortfolio.MaxLength = 25;
            this.m_ComboMarketWatchPortfolio.Name = "m_ComboMarketWatchPortfolio";
            this.m_ComboMarketWatchPortfolio.ShowSelection = false;
            this.m_ComboMarketWatchPortfolio.Size = new System.Drawing.Size(140, 22);
            this.m_ComboMarketWatchPortfolio.TabIndex = 6;
            this.m_ComboMarketWatchPortfolio.Text = "Select Portfolio(s)";
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboMarketWatchPortfolio, "Marketwatch");
            this.m_ComboMarketWatchPortfolio.ValueSeparator = ", ";
            this.m_ComboMarketWatchPortfolio.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_ComboMarketWatchPortfolio_ItemCheck);
            // 
            // m_TabPageHistoricalEOD
            // 
            this.m_TabPageHistoricalEOD.Controls.Add(this.m_TPGroupMCX);
            this.m_TabPageHistoricalEOD.Controls.Add(this.m_TPGroupBoxHistoricalEOD);
            this.m_TabPageHistoricalEOD.Controls.Add(this.m_TPCheckMCX);
            this.m_TabPageHistoricalEOD.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageHistoricalEOD.Name = "m_TabPageHistoricalEOD";
            this.m_TabPageHistoricalEOD.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageHistoricalEOD.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageHistoricalEOD.TabIndex = 13;
            this.m_TabPageHistoricalEOD.Text = "Historical Info.";
            this.m_TabPageHistoricalEOD.UseVisualStyleBackColor = true;
            // 
            // m_TPGroupMCX
            // 
            this.m_TPGroupMCX.Controls.Add(this.m_TPRadioMCXExpiryDate);
            this.m_TPGroupMCX.Controls.Add(this.m_TPRadioMCXLastExpiry);
            this.m_TPGroupMCX.Controls.Add(this.m_TPDTMCXDate);
            this.m_TPGroupMCX.Enabled = false;
            this.m_TPGroupMCX.Location = new System.Drawing.Point(58, 269);
            this.m_TPGroupMCX.Name = "m_TPGroupMCX";
            this.m_TPGroupMCX.Size = new System.Drawing.Size(254, 52);
            this.m_TPGroupMCX.TabIndex = 17;
            this.m_TPGroupMCX.TabStop = false;
            this.m_TPGroupMCX.Text = "MCX";
            this.m_TPGroupMCX.Visible = false;
            // 
            // m_TPRadioMCXExpiryDate
            // 
            this.m_TPRadioMCXExpiryDate.AutoSize = true;
            this.m_TPRadioMCXExpiryDate.Checked = true;
            this.m_TPRadioMCXExpiryDate.Location = new System.Drawing.Point(114, 24);
            this.m_TPRadioMCXExpiryDate.Name = "m_TPRadioMCXExpiryDate";
            this.m_TPRadioMCXExpiryDate.Size = new System.Drawing.Size(14, 13);
            this.m_TPRadioMCXExpiryDate.TabIndex = 1;
            this.m_TPRadioMCXExpiryDate.TabStop = true;
            this.m_TPRadioMCXExpiryDate.UseVisualStyleBackColor = true;
            // 
            // m_TPRadioMCXLastExpiry
            // 
            this.m_TPRadioMCXLastExpiry.AutoSize = true;
            this.m_TPRadioMCXLastExpiry.Location = new System.Drawing.Point(16, 19);
            this.m_TPRadioMCXLastExpiry.Name = "m_TPRadioMCXLastExpiry";
            this.m_TPRadioMCXLastExpiry.Size = new System.Drawing.Size(78, 17);
            this.m_TPRadioMCXLastExpiry.TabIndex = 0;
            this.m_TPRadioMCXLastExpiry.Text = "Last Expiry";
            this.m_TPRadioMCXLastExpiry.UseVisualStyleBackColor = true;
            this.m_TPRadioMCXLastExpiry.CheckedChanged += new System.EventHandler(this.m_TPRadioMCXLastExpiry_CheckedChanged);
            // 
            // m_TPDTMCXDate
            // 
            this.m_TPDTMCXDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_TPDTMCXDate.Location = new System.Drawing.Point(134, 19);
            this.m_TPDTMCXDate.Name = "m_TPDTMCXDate";
            this.m_TPDTMCXDate.Size = new System.Drawing.Size(100, 21);
            this.m_TPDTMCXDate.TabIndex = 9;
            // 
            // m_TPGroupBoxHistoricalEOD
            // 
            this.m_TPGroupBoxHistoricalEOD.Controls.Add(this.m_TPlblStatus);
            this.m_TPGroupBoxHistoricalEOD.Controls.Add(this.m_TPGroupNSECUR);
            this.m_TPGroupBoxHistoricalEOD.Controls.Add(this.m_TPbtnApply);
            this.m_TPGroupBoxHistoricalEOD.Controls.Add(this.m_TPGroupNSEFAO);
            this.m_TPGroupBoxHistoricalEOD.Controls.Add(this.m_TPCheckNSECUR);
            this.m_TPGroupBoxHistoricalEOD.Controls.Add(this.m_TPCheckNSEFAO);
            this.m_TPGroupBoxHistoricalEOD.Controls.Add(this.m_TPCheckBoxSave);
            this.m_TPGroupBoxHistoricalEOD.Location = new System.Drawing.Point(10, 8);
            this.m_TPGroupBoxHistoricalEOD.Name = "m_TPGroupBoxHistoricalEOD";
            this.m_TPGroupBoxHistoricalEOD.Size = new System.Drawing.Size(393, 222);
            this.m_TPGroupBoxHistoricalEOD.TabIndex = 13;
            this.m_TPGroupBoxHistoricalEOD.TabStop = false;
            this.m_TPGroupBoxHistoricalEOD.Text = "Historical Info. in MarketWatch";
            // 
            // m_TPlblStatus
            // 
            this.m_TPlblStatus.AutoSize = true;
            this.m_TPlblStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPlblStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPlblStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPlblStatus.ForeColor = System.Drawing.Color.Brown;
            this.m_TPlblStatus.Location = new System.Drawing.Point(45, 196);
            this.m_TPlblStatus.Name = "m_TPlblStatus";
            this.m_TPlblStatus.Size = new System.Drawing.Size(0, 13);
            this.m_TPlblStatus.TabIndex = 22;
            // 
            // m_TPGroupNSECUR
            // 
            this.m_TPGroupNSECUR.Controls.Add(this.m_TPRadioNCXFAOExpiryDate);
            this.m_TPGroupNSECUR.Controls.Add(this.m_TPRadioNCXFAOLastExpiry);
            this.m_TPGroupNSECUR.Controls.Add(this.m_TPDTNCXFAODate);
            this.m_TPGroupNSECUR.Enabled = false;
            this.m_TPGroupNSECUR.Location = new System.Drawing.Point(48, 86);
            this.m_TPGroupNSECUR.Name = "m_TPGroupNSECUR";
            this.m_TPGroupNSECUR.Size = new System.Drawing.Size(301, 52);
            this.m_TPGroupNSECUR.TabIndex = 16;
            this.m_TPGroupNSECUR.TabStop = false;
            this.m_TPGroupNSECUR.Text = "NSE-CUR";
            // 
            // m_TPRadioNCXFAOExpiryDate
            // 
            this.m_TPRadioNCXFAOExpiryDate.AutoSize = true;
            this.m_TPRadioNCXFAOExpiryDate.Checked = true;
            this.m_TPRadioNCXFAOExpiryDate.Location = new System.Drawing.Point(158, 24);
            this.m_TPRadioNCXFAOExpiryDate.Name = "m_TPRadioNCXFAOExpiryDate";
            this.m_TPRadioNCXFAOExpiryDate.Size = new System.Drawing.Size(14, 13);
            this.m_TPRadioNCXFAOExpiryDate.TabIndex = 1;
            this.m_TPRadioNCXFAOExpiryDate.TabStop = true;
            this.m_TPRadioNCXFAOExpiryDate.UseVisualStyleBackColor = true;
            // 
            // m_TPRadioNCXFAOLastExpiry
            // 
            this.m_TPRadioNCXFAOLastExpiry.AutoSize = true;
            this.m_TPRadioNCXFAOLastExpiry.Location = new System.Drawing.Point(16, 20);
            this.m_TPRadioNCXFAOLastExpiry.Name = "m_TPRadioNCXFAOLastExpiry";
            this.m_TPRadioNCXFAOLastExpiry.Size = new System.Drawing.Size(72, 17);
            this.m_TPRadioNCXFAOLastExpiry.TabIndex = 0;
            this.m_TPRadioNCXFAOLastExpiry.Text = "On Expiry";
            this.m_TPRadioNCXFAOLastExpiry.UseVisualStyleBackColor = true;
            this.m_TPRadioNCXFAOLastExpiry.CheckedChanged += new System.EventHandler(this.m_TPRadioNCXFAOLastExpiry_CheckedChanged);
            // 
            // m_TPDTNCXFAODate
            // 
            this.m_TPDTNCXFAODate.CustomFormat = "dd/MM/yyyy";
            this.m_TPDTNCXFAODate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDTNCXFAODate.Location = new System.Drawing.Point(178, 20);
            this.m_TPDTNCXFAODate.Name = "m_TPDTNCXFAODate";
            this.m_TPDTNCXFAODate.Size = new System.Drawing.Size(100, 21);
            this.m_TPDTNCXFAODate.TabIndex = 9;
            // 
            // m_TPbtnApply
            // 
            this.m_TPbtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPbtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_TPbtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPbtnApply.Location = new System.Drawing.Point(162, 148);
            this.m_TPbtnApply.Name = "m_TPbtnApply";
            this.m_TPbtnApply.Size = new System.Drawing.Size(67, 25);
            this.m_TPbtnApply.TabIndex = 21;
            this.m_TPbtnApply.Text = "&Apply";
            this.m_PreferencestoolTip.SetToolTip(this.m_TPbtnApply, "OK");
            this.m_TPbtnApply.UseVisualStyleBackColor = true;
            this.m_TPbtnApply.Click += new System.EventHandler(this.m_TPbtnApply_Click);
            // 
            // m_TPGroupNSEFAO
            // 
            this.m_TPGroupNSEFAO.Controls.Add(this.m_TPRadioNSEFAOExpiryDate);
            this.m_TPGroupNSEFAO.Controls.Add(this.m_TPRadioNSEFAOLastExpiry);
            this.m_TPGroupNSEFAO.Controls.Add(this.m_TPDTNSEFAODate);
            this.m_TPGroupNSEFAO.Enabled = false;
            this.m_TPGroupNSEFAO.Location = new System.Drawing.Point(48, 29);
            this.m_TPGroupNSEFAO.Name = "m_TPGroupNSEFAO";
            this.m_TPGroupNSEFAO.Size = new System.Drawing.Size(301, 52);
            this.m_TPGroupNSEFAO.TabIndex = 15;
            this.m_TPGroupNSEFAO.TabStop = false;
            this.m_TPGroupNSEFAO.Text = "NSE-FAO";
            // 
            // m_TPRadioNSEFAOExpiryDate
            // 
            this.m_TPRadioNSEFAOExpiryDate.AutoSize = true;
            this.m_TPRadioNSEFAOExpiryDate.Checked = true;
            this.m_TPRadioNSEFAOExpiryDate.Location = new System.Drawing.Point(158, 21);
            this.m_TPRadioNSEFAOExpiryDate.Name = "m_TPRadioNSEFAOExpiryDate";
            this.m_TPRadioNSEFAOExpiryDate.Size = new System.Drawing.Size(14, 13);
            this.m_TPRadioNSEFAOExpiryDate.TabIndex = 1;
            this.m_TPRadioNSEFAOExpiryDate.TabStop = true;
            this.m_TPRadioNSEFAOExpiryDate.UseVisualStyleBackColor = true;
            this.m_TPRadioNSEFAOExpiryDate.CheckedChanged += new System.EventHandler(this.m_TPRadioNSEFAOExpiryDate_CheckedChanged);
            // 
            // m_TPRadioNSEFAOLastExpiry
            // 
            this.m_TPRadioNSEFAOLastExpiry.AutoSize = true;
            this.m_TPRadioNSEFAOLastExpiry.Location = new System.Drawing.Point(16, 20);
            this.m_TPRadioNSEFAOLastExpiry.Name = "m_TPRadioNSEFAOLastExpiry";
            this.m_TPRadioNSEFAOLastExpiry.Size = new System.Drawing.Size(72, 17);
            this.m_TPRadioNSEFAOLastExpiry.TabIndex = 0;
            this.m_TPRadioNSEFAOLastExpiry.Text = "On Expiry";
            this.m_TPRadioNSEFAOLastExpiry.UseVisualStyleBackColor = true;
            this.m_TPRadioNSEFAOLastExpiry.CheckedChanged += new System.EventHandler(this.m_TPRadioRollOverOnExpiry_CheckedChanged);
            // 
            // m_TPDTNSEFAODate
            // 
            this.m_TPDTNSEFAODate.CustomFormat = "dd/MM/yyyy";
            this.m_TPDTNSEFAODate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDTNSEFAODate.Location = new System.Drawing.Point(178, 16);
            this.m_TPDTNSEFAODate.Name = "m_TPDTNSEFAODate";
            this.m_TPDTNSEFAODate.Size = new System.Drawing.Size(100, 21);
            this.m_TPDTNSEFAODate.TabIndex = 9;
            // 
            // m_TPCheckNSECUR
            // 
            this.m_TPCheckNSECUR.AutoSize = true;
            this.m_TPCheckNSECUR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPCheckNSECUR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPCheckNSECUR.Location = new System.Drawing.Point(15, 109);
            this.m_TPCheckNSECUR.Name = "m_TPCheckNSECUR";
            this.m_TPCheckNSECUR.Size = new System.Drawing.Size(12, 11);
            this.m_TPCheckNSECUR.TabIndex = 13;
            this.m_TPCheckNSECUR.UseVisualStyleBackColor = true;
            this.m_TPCheckNSECUR.CheckedChanged += new System.EventHandler(this.m_TPCheckNSECUR_CheckedChanged);
            // 
            // m_TPCheckNSEFAO
            // 
            this.m_TPCheckNSEFAO.AutoSize = true;
            this.m_TPCheckNSEFAO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPCheckNSEFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPCheckNSEFAO.Location = new System.Drawing.Point(15, 52);
            this.m_TPCheckNSEFAO.Name = "m_TPCheckNSEFAO";
            this.m_TPCheckNSEFAO.Size = new System.Drawing.Size(12, 11);
            this.m_TPCheckNSEFAO.TabIndex = 12;
            this.m_TPCheckNSEFAO.UseVisualStyleBackColor = true;
            this.m_TPCheckNSEFAO.CheckedChanged += new System.EventHandler(this.m_TPCheckNSEFAO_CheckedChanged);
            // 
            // m_TPCheckBoxSave
            // 
            this.m_TPCheckBoxSave.AutoSize = true;
            this.m_TPCheckBoxSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPCheckBoxSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPCheckBoxSave.Location = new System.Drawing.Point(48, 152);
            this.m_TPCheckBoxSave.Name = "m_TPCheckBoxSave";
            this.m_TPCheckBoxSave.Size = new System.Drawing.Size(80, 17);
            this.m_TPCheckBoxSave.TabIndex = 11;
            this.m_TPCheckBoxSave.Text = "Auto Load";
            this.m_TPCheckBoxSave.UseVisualStyleBackColor = true;
            // 
            // m_TPCheckMCX
            // 
            this.m_TPCheckMCX.AutoSize = true;
            this.m_TPCheckMCX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPCheckMCX.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPCheckMCX.Location = new System.Drawing.Point(25, 292);
            this.m_TPCheckMCX.Name = "m_TPCheckMCX";
            this.m_TPCheckMCX.Size = new System.Drawing.Size(12, 11);
            this.m_TPCheckMCX.TabIndex = 14;
            this.m_TPCheckMCX.UseVisualStyleBackColor = true;
            this.m_TPCheckMCX.Visible = false;
            this.m_TPCheckMCX.CheckedChanged += new System.EventHandler(this.m_TPCheckMCX_CheckedChanged);
            // 
            // m_TabPageDatedColumn
            // 
            this.m_TabPageDatedColumn.Controls.Add(this.m_GroupBoxDatedColumn);
            this.m_TabPageDatedColumn.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageDatedColumn.Name = "m_TabPageDatedColumn";
            this.m_TabPageDatedColumn.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageDatedColumn.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageDatedColumn.TabIndex = 14;
            this.m_TabPageDatedColumn.Text = "Dated Column";
            this.m_TabPageDatedColumn.UseVisualStyleBackColor = true;
            // 
            // m_GroupBoxDatedColumn
            // 
            this.m_GroupBoxDatedColumn.Controls.Add(this.cLorvaDexCheckBoxAutoLoad);
            this.m_GroupBoxDatedColumn.Controls.Add(this.m_LabelDatedColumn);
            this.m_GroupBoxDatedColumn.Controls.Add(this.groupBox10);
            this.m_GroupBoxDatedColumn.Controls.Add(this.groupBox9);
            this.m_GroupBoxDatedColumn.Controls.Add(this.groupBox8);
            this.m_GroupBoxDatedColumn.Controls.Add(this.groupBox7);
            this.m_GroupBoxDatedColumn.Controls.Add(this.groupBox6);
            this.m_GroupBoxDatedColumn.Controls.Add(this.cLorvaDexButtonDatedColumnApply);
            this.m_GroupBoxDatedColumn.Location = new System.Drawing.Point(13, 6);
            this.m_GroupBoxDatedColumn.Name = "m_GroupBoxDatedColumn";
            this.m_GroupBoxDatedColumn.Size = new System.Drawing.Size(398, 343);
            this.m_GroupBoxDatedColumn.TabIndex = 44;
            this.m_GroupBoxDatedColumn.TabStop = false;
            this.m_GroupBoxDatedColumn.Text = "Dated Column in MarketWatch(NSE EQ and CCIL NDSOM)";
            // 
            // m_LabelDatedColumn
            // 
            this.m_LabelDatedColumn.AutoSize = true;
            this.m_LabelDatedColumn.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelDatedColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDatedColumn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDatedColumn.ForeColor = System.Drawing.Color.Brown;
            this.m_LabelDatedColumn.Location = new System.Drawing.Point(17, 315);
            this.m_LabelDatedColumn.Name = "m_LabelDatedColumn";
            this.m_LabelDatedColumn.Size = new System.Drawing.Size(0, 13);
            this.m_LabelDatedColumn.TabIndex = 48;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cLorvaDexDateTimePickerColumn1);
            this.groupBox10.Controls.Add(this.m_comboBox1);
            this.groupBox10.Controls.Add(this.m_radioButton1);
            this.groupBox10.Controls.Add(this.m_RadioButtonT1);
            this.groupBox10.Controls.Add(this.m_TextBox1);
            this.groupBox10.Location = new System.Drawing.Point(6, 20);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(377, 46);
            this.groupBox10.TabIndex = 47;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Dated Column1";
            // 
            // cTickerPlantDateTimePickerColumn1
            // 
            this.cLorvaDexDateTimePickerColumn1.CustomFormat = "dd/MM/yyyy";
            this.cLorvaDexDateTimePickerColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cLorvaDexDateTimePickerColumn1.Location = new System.Drawing.Point(152, 16);
            this.cLorvaDexDateTimePickerColumn1.Name = "cTickerPlantDateTimePickerColumn1";
            this.cLorvaDexDateTimePickerColumn1.Size = new System.Drawing.Size(103, 21);
            this.cLorvaDexDateTimePickerColumn1.TabIndex = 35;
            // 
            // m_comboBox1
            // 
            this.m_comboBox1.FormattingEnabled = true;
            this.m_comboBox1.Items.AddRange(new object[] {
            "Select",
            "Open",
            "High",
            "Low",
            "Close",
            "Volume"});
            this.m_comboBox1.Location = new System.Drawing.Point(24, 16);
            this.m_comboBox1.Name = "m_comboBox1";
            this.m_comboBox1.Size = new System.Drawing.Size(77, 21);
            this.m_comboBox1.TabIndex = 3;
            this.m_comboBox1.Text = "Select";
            this.m_comboBox1.SelectedIndexChanged += new System.EventHandler(this.m_comboBox1_SelectedIndexChanged);
            // 
            // m_radioButton1
            // 
            this.m_radioButton1.AutoSize = true;
            this.m_radioButton1.Checked = true;
            this.m_radioButton1.Location = new System.Drawing.Point(127, 19);
            this.m_radioButton1.Name = "m_radioButton1";
            this.m_radioButton1.Size = new System.Drawing.Size(14, 13);
            this.m_radioButton1.TabIndex = 34;
            this.m_radioButton1.TabStop = true;
            this.m_radioButton1.UseVisualStyleBackColor = true;
            this.m_radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // m_RadioButtonT1
            // 
            this.m_RadioButtonT1.AutoSize = true;
            this.m_RadioButtonT1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_RadioButtonT1.Location = new System.Drawing.Point(276, 17);
            this.m_RadioButtonT1.Name = "m_RadioButtonT1";
            this.m_RadioButtonT1.Size = new System.Drawing.Size(41, 17);
            this.m_RadioButtonT1.TabIndex = 2;
            this.m_RadioButtonT1.TabStop = true;
            this.m_RadioButtonT1.Text = "T - ";
            this.m_RadioButtonT1.UseVisualStyleBackColor = true;
            this.m_RadioButtonT1.CheckedChanged += new System.EventHandler(this.m_RadioButtonT1_CheckedChanged);
            // 
            // m_TextBox1
            // 
            this.m_TextBox1.Location = new System.Drawing.Point(323, 16);
            this.m_TextBox1.MaxLength = 5;
            this.m_TextBox1.Name = "m_TextBox1";
            this.m_TextBox1.Size = new System.Drawing.Size(38, 21);
            this.m_TextBox1.TabIndex = 12;
            this.m_TextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBox1.TextChanged += new System.EventHandler(this.m_TextBox1_TextChanged);
            this.m_TextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBox1_KeyPress);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cLorvaDexDateTimePickerColumn2);
            this.groupBox9.Controls.Add(this.m_comboBox2);
            this.groupBox9.Controls.Add(this.m_radioButton2);
            this.groupBox9.Controls.Add(this.m_RadioButtonT2);
            this.groupBox9.Controls.Add(this.m_TextBox2);
            this.groupBox9.Location = new System.Drawing.Point(6, 72);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(377, 46);
            this.groupBox9.TabIndex = 46;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Dated Column2";
            // 
            // cTickerPlantDateTimePickerColumn2
            // 
            this.cLorvaDexDateTimePickerColumn2.CustomFormat = "dd/MM/yyyy";
            this.cLorvaDexDateTimePickerColumn2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cLorvaDexDateTimePickerColumn2.Location = new System.Drawing.Point(152, 15);
            this.cLorvaDexDateTimePickerColumn2.Name = "cTickerPlantDateTimePickerColumn2";
            this.cLorvaDexDateTimePickerColumn2.Size = new System.Drawing.Size(103, 21);
            this.cLorvaDexDateTimePickerColumn2.TabIndex = 40;
            // 
            // m_comboBox2
            // 
            this.m_comboBox2.FormattingEnabled = true;
            this.m_comboBox2.Items.AddRange(new object[] {
            "Select",
            "Open",
            "High",
            "Low",
            "Close",
            "Volume"});
            this.m_comboBox2.Location = new System.Drawing.Point(24, 15);
            this.m_comboBox2.Name = "m_comboBox2";
            this.m_comboBox2.Size = new System.Drawing.Size(77, 21);
            this.m_comboBox2.TabIndex = 19;
            this.m_comboBox2.Text = "Select";
            this.m_comboBox2.SelectedIndexChanged += new System.EventHandler(this.m_comboBox2_SelectedIndexChanged);
            // 
            // m_radioButton2
            // 
            this.m_radioButton2.AutoSize = true;
            this.m_radioButton2.Checked = true;
            this.m_radioButton2.Location = new System.Drawing.Point(127, 18);
            this.m_radioButton2.Name = "m_radioButton2";
            this.m_radioButton2.Size = new System.Drawing.Size(14, 13);
            this.m_radioButton2.TabIndex = 35;
            this.m_radioButton2.TabStop = true;
            this.m_radioButton2.UseVisualStyleBackColor = true;
            this.m_radioButton2.CheckedChanged += new System.EventHandler(this.m_radioButton2_CheckedChanged);
            // 
            // m_RadioButtonT2
            // 
            this.m_RadioButtonT2.AutoSize = true;
            this.m_RadioButtonT2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_RadioButtonT2.Location = new System.Drawing.Point(276, 18);
            this.m_RadioButtonT2.Name = "m_RadioButtonT2";
            this.m_RadioButtonT2.Size = new System.Drawing.Size(41, 17);
            this.m_RadioButtonT2.TabIndex = 38;
            this.m_RadioButtonT2.TabStop = true;
            this.m_RadioButtonT2.Text = "T - ";
            this.m_RadioButtonT2.UseVisualStyleBackColor = true;
            this.m_RadioButtonT2.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // m_TextBox2
            // 
            this.m_TextBox2.Location = new System.Drawing.Point(323, 17);
            this.m_TextBox2.MaxLength = 5;
            this.m_TextBox2.Name = "m_TextBox2";
            this.m_TextBox2.Size = new System.Drawing.Size(38, 21);
            this.m_TextBox2.TabIndex = 31;
            this.m_TextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBox2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBox2_KeyPress);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.cLorvaDexDateTimePickerColumn3);
            this.groupBox8.Controls.Add(this.m_comboBox3);
            this.groupBox8.Controls.Add(this.m_radioButton3);
            this.groupBox8.Controls.Add(this.m_RadioButtonT3);
            this.groupBox8.Controls.Add(this.m_TextBox3);
            this.groupBox8.Location = new System.Drawing.Point(6, 119);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(377, 46);
            this.groupBox8.TabIndex = 42;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Dated Column3";
            // 
            // cTickerPlantDateTimePickerColumn3
            // 
            this.cLorvaDexDateTimePickerColumn3.CustomFormat = "dd/MM/yyyy";
            this.cLorvaDexDateTimePickerColumn3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cLorvaDexDateTimePickerColumn3.Location = new System.Drawing.Point(152, 16);
            this.cLorvaDexDateTimePickerColumn3.Name = "cTickerPlantDateTimePickerColumn3";
            this.cLorvaDexDateTimePickerColumn3.Size = new System.Drawing.Size(103, 21);
            this.cLorvaDexDateTimePickerColumn3.TabIndex = 41;
            // 
            // m_comboBox3
            // 
            this.m_comboBox3.FormattingEnabled = true;
            this.m_comboBox3.Items.AddRange(new object[] {
            "Select",
            "Open",
            "High",
            "Low",
            "Close",
            "Volume"});
            this.m_comboBox3.Location = new System.Drawing.Point(24, 16);
            this.m_comboBox3.Name = "m_comboBox3";
            this.m_comboBox3.Size = new System.Drawing.Size(77, 21);
            this.m_comboBox3.TabIndex = 20;
            this.m_comboBox3.Text = "Select";
            this.m_comboBox3.SelectedIndexChanged += new System.EventHandler(this.m_comboBox3_SelectedIndexChanged);
            // 
            // m_radioButton3
            // 
            this.m_radioButton3.AutoSize = true;
            this.m_radioButton3.Checked = true;
            this.m_radioButton3.Location = new System.Drawing.Point(127, 19);
            this.m_radioButton3.Name = "m_radioButton3";
            this.m_radioButton3.Size = new System.Drawing.Size(14, 13);
            this.m_radioButton3.TabIndex = 36;
            this.m_radioButton3.TabStop = true;
            this.m_radioButton3.UseVisualStyleBackColor = true;
            this.m_radioButton3.CheckedChanged += new System.EventHandler(this.m_radioButton3_CheckedChanged);
            // 
            // m_RadioButtonT3
            // 
            this.m_RadioButtonT3.AutoSize = true;
            this.m_RadioButtonT3.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_RadioButtonT3.Location = new System.Drawing.Point(276, 15);
            this.m_RadioButtonT3.Name = "m_RadioButtonT3";
            this.m_RadioButtonT3.Size = new System.Drawing.Size(41, 17);
            this.m_RadioButtonT3.TabIndex = 40;
            this.m_RadioButtonT3.TabStop = true;
            this.m_RadioButtonT3.Text = "T - ";
            this.m_RadioButtonT3.UseVisualStyleBackColor = true;
            this.m_RadioButtonT3.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // m_TextBox3
            // 
            this.m_TextBox3.Location = new System.Drawing.Point(323, 15);
            this.m_TextBox3.MaxLength = 5;
            this.m_TextBox3.Name = "m_TextBox3";
            this.m_TextBox3.Size = new System.Drawing.Size(38, 21);
            this.m_TextBox3.TabIndex = 32;
            this.m_TextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBox3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBox3_KeyPress);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cLorvaDexDateTimePickerColumn4);
            this.groupBox7.Controls.Add(this.m_ComboBox4);
            this.groupBox7.Controls.Add(this.m_radioButton4);
            this.groupBox7.Controls.Add(this.m_RadioButtonT4);
            this.groupBox7.Controls.Add(this.m_TextBox4);
            this.groupBox7.Location = new System.Drawing.Point(6, 170);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(377, 46);
            this.groupBox7.TabIndex = 43;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Dated Column4";
            // 
            // cTickerPlantDateTimePickerColumn4
            // 
            this.cLorvaDexDateTimePickerColumn4.CustomFormat = "dd/MM/yyyy";
            this.cLorvaDexDateTimePickerColumn4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cLorvaDexDateTimePickerColumn4.Location = new System.Drawing.Point(152, 16);
            this.cLorvaDexDateTimePickerColumn4.Name = "cTickerPlantDateTimePickerColumn4";
            this.cLorvaDexDateTimePickerColumn4.Size = new System.Drawing.Size(103, 21);
            this.cLorvaDexDateTimePickerColumn4.TabIndex = 42;
            // 
            // m_ComboBox4
            // 
            this.m_ComboBox4.FormattingEnabled = true;
            this.m_ComboBox4.Items.AddRange(new object[] {
            "Select",
            "Open",
            "High",
            "Low",
            "Close",
            "Volume"});
            this.m_ComboBox4.Location = new System.Drawing.Point(24, 16);
            this.m_ComboBox4.Name = "m_ComboBox4";
            this.m_ComboBox4.Size = new System.Drawing.Size(77, 21);
            this.m_ComboBox4.TabIndex = 0;
            this.m_ComboBox4.Text = "Select";
            this.m_ComboBox4.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxDateCoulmn1_SelectedIndexChanged);
            // 
            // m_radioButton4
            // 
            this.m_radioButton4.AutoSize = true;
            this.m_radioButton4.Checked = true;
            this.m_radioButton4.Location = new System.Drawing.Point(127, 19);
            this.m_radioButton4.Name = "m_radioButton4";
            this.m_radioButton4.Size = new System.Drawing.Size(14, 13);
            this.m_radioButton4.TabIndex = 37;
            this.m_radioButton4.TabStop = true;
            this.m_radioButton4.UseVisualStyleBackColor = true;
            this.m_radioButton4.CheckedChanged += new System.EventHandler(this.m_radioButton4_CheckedChanged);
            // 
            // m_RadioButtonT4
            // 
            this.m_RadioButtonT4.AutoSize = true;
            this.m_RadioButtonT4.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_RadioButtonT4.Location = new System.Drawing.Point(276, 18);
            this.m_RadioButtonT4.Name = "m_RadioButtonT4";
            this.m_RadioButtonT4.Size = new System.Drawing.Size(41, 17);
            this.m_RadioButtonT4.TabIndex = 41;
            this.m_RadioButtonT4.TabStop = true;
            this.m_RadioButtonT4.Text = "T - ";
            this.m_RadioButtonT4.UseVisualStyleBackColor = true;
            this.m_RadioButtonT4.CheckedChanged += new System.EventHandler(this.m_RadioButtonT4_CheckedChanged);
            // 
            // m_TextBox4
            // 
            this.m_TextBox4.Location = new System.Drawing.Point(323, 17);
            this.m_TextBox4.MaxLength = 5;
            this.m_TextBox4.Name = "m_TextBox4";
            this.m_TextBox4.Size = new System.Drawing.Size(38, 21);
            this.m_TextBox4.TabIndex = 30;
            this.m_TextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBox4_KeyPress);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cLorvaDexDateTimePickerColumn5);
            this.groupBox6.Controls.Add(this.m_TextBox5);
            this.groupBox6.Controls.Add(this.m_comboBox5);
            this.groupBox6.Controls.Add(this.m_radioButton5);
            this.groupBox6.Controls.Add(this.m_RadioButtonT5);
            this.groupBox6.Location = new System.Drawing.Point(6, 218);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(377, 46);
            this.groupBox6.TabIndex = 45;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Dated Column5";
            // 
            // cTickerPlantDateTimePickerColumn5
            // 
            this.cLorvaDexDateTimePickerColumn5.CustomFormat = "dd/MM/yyyy";
            this.cLorvaDexDateTimePickerColumn5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.cLorvaDexDateTimePickerColumn5.Location = new System.Drawing.Point(152, 15);
            this.cLorvaDexDateTimePickerColumn5.Name = "cTickerPlantDateTimePickerColumn5";
            this.cLorvaDexDateTimePickerColumn5.Size = new System.Drawing.Size(103, 21);
            this.cLorvaDexDateTimePickerColumn5.TabIndex = 43;
            // 
            // m_TextBox5
            // 
            this.m_TextBox5.Location = new System.Drawing.Point(323, 14);
            this.m_TextBox5.MaxLength = 5;
            this.m_TextBox5.Name = "m_TextBox5";
            this.m_TextBox5.Size = new System.Drawing.Size(38, 21);
            this.m_TextBox5.TabIndex = 33;
            this.m_TextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TextBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBox5_KeyPress);
            // 
            // m_comboBox5
            // 
            this.m_comboBox5.FormattingEnabled = true;
            this.m_comboBox5.ItemHeight = 13;
            this.m_comboBox5.Items.AddRange(new object[] {
            "Select",
            "Open",
            "High",
            "Low",
            "Close",
            "Volume"});
            this.m_comboBox5.Location = new System.Drawing.Point(24, 15);
            this.m_comboBox5.Name = "m_comboBox5";
            this.m_comboBox5.Size = new System.Drawing.Size(77, 21);
            this.m_comboBox5.TabIndex = 21;
            this.m_comboBox5.Text = "Select";
            this.m_comboBox5.SelectedIndexChanged += new System.EventHandler(this.m_comboBox5_SelectedIndexChanged);
            // 
            // m_radioButton5
            // 
            this.m_radioButton5.AutoSize = true;
            this.m_radioButton5.Checked = true;
            this.m_radioButton5.Location = new System.Drawing.Point(127, 18);
            this.m_radioButton5.Name = "m_radioButton5";
            this.m_radioButton5.Size = new System.Drawing.Size(14, 13);
            this.m_radioButton5.TabIndex = 42;
            this.m_radioButton5.TabStop = true;
            this.m_radioButton5.UseVisualStyleBackColor = true;
            this.m_radioButton5.CheckedChanged += new System.EventHandler(this.m_radioButton5_CheckedChanged);
            // 
            // m_RadioButtonT5
            // 
            this.m_RadioButtonT5.AutoSize = true;
            this.m_RadioButtonT5.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_RadioButtonT5.Location = new System.Drawing.Point(276, 15);
            this.m_RadioButtonT5.Name = "m_RadioButtonT5";
            this.m_RadioButtonT5.Size = new System.Drawing.Size(41, 17);
            this.m_RadioButtonT5.TabIndex = 39;
            this.m_RadioButtonT5.TabStop = true;
            this.m_RadioButtonT5.Text = "T - ";
            this.m_RadioButtonT5.UseVisualStyleBackColor = true;
            this.m_RadioButtonT5.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            // 
            // cTickerPlantButtonDatedColumnApply
            // 
            this.cLorvaDexButtonDatedColumnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexButtonDatedColumnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLorvaDexButtonDatedColumnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexButtonDatedColumnApply.Location = new System.Drawing.Point(158, 281);
            this.cLorvaDexButtonDatedColumnApply.Name = "cTickerPlantButtonDatedColumnApply";
            this.cLorvaDexButtonDatedColumnApply.Size = new System.Drawing.Size(67, 25);
            this.cLorvaDexButtonDatedColumnApply.TabIndex = 42;
            this.cLorvaDexButtonDatedColumnApply.Text = "&Apply";
            this.m_PreferencestoolTip.SetToolTip(this.cLorvaDexButtonDatedColumnApply, "OK");
            this.cLorvaDexButtonDatedColumnApply.UseVisualStyleBackColor = true;
            this.cLorvaDexButtonDatedColumnApply.Click += new System.EventHandler(this.cTickerPlantButtonDatedColumnApply_Click);
            // 
            // cTickerPlantLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(157, 57);
            this.cLorvaDexLabel1.Name = "cTickerPlantLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(81, 13);
            this.cLorvaDexLabel1.TabIndex = 26;
            this.cLorvaDexLabel1.Text = "* 24 hrs format";
            // 
            // m_LabelSelectDateTime1
            // 
            this.m_LabelSelectDateTime1.AutoSize = true;
            this.m_LabelSelectDateTime1.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTime1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTime1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDateTime1.Location = new System.Drawing.Point(6, 58);
            this.m_LabelSelectDateTime1.Name = "m_LabelSelectDateTime1";
            this.m_LabelSelectDateTime1.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTime1.TabIndex = 20;
            this.m_LabelSelectDateTime1.Text = "Select Time 2:";
            // 
            // m_TPDateTimeExcelDump1
            // 
            this.m_TPDateTimeExcelDump1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDump1.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDump1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimeExcelDump1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDump1.Location = new System.Drawing.Point(100, 52);
            this.m_TPDateTimeExcelDump1.Name = "m_TPDateTimeExcelDump1";
            this.m_TPDateTimeExcelDump1.ShowUpDown = true;
            this.m_TPDateTimeExcelDump1.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDump1.TabIndex = 19;
            this.m_TPDateTimeExcelDump1.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelSelectDateTime2
            // 
            this.m_LabelSelectDateTime2.AutoSize = true;
            this.m_LabelSelectDateTime2.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTime2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTime2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDateTime2.Location = new System.Drawing.Point(6, 58);
            this.m_LabelSelectDateTime2.Name = "m_LabelSelectDateTime2";
            this.m_LabelSelectDateTime2.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTime2.TabIndex = 20;
            this.m_LabelSelectDateTime2.Text = "Select Time 3:";
            // 
            // m_TPDateTimeExcelDump2
            // 
            this.m_TPDateTimeExcelDump2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDump2.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDump2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimeExcelDump2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDump2.Location = new System.Drawing.Point(100, 52);
            this.m_TPDateTimeExcelDump2.Name = "m_TPDateTimeExcelDump2";
            this.m_TPDateTimeExcelDump2.ShowUpDown = true;
            this.m_TPDateTimeExcelDump2.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDump2.TabIndex = 19;
            this.m_TPDateTimeExcelDump2.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelSelectDateTime3
            // 
            this.m_LabelSelectDateTime3.AutoSize = true;
            this.m_LabelSelectDateTime3.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTime3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTime3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDateTime3.Location = new System.Drawing.Point(6, 58);
            this.m_LabelSelectDateTime3.Name = "m_LabelSelectDateTime3";
            this.m_LabelSelectDateTime3.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTime3.TabIndex = 20;
            this.m_LabelSelectDateTime3.Text = "Select Time 4:";
            // 
            // m_TPDateTimeExcelDump3
            // 
            this.m_TPDateTimeExcelDump3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDump3.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDump3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimeExcelDump3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDump3.Location = new System.Drawing.Point(100, 52);
            this.m_TPDateTimeExcelDump3.Name = "m_TPDateTimeExcelDump3";
            this.m_TPDateTimeExcelDump3.ShowUpDown = true;
            this.m_TPDateTimeExcelDump3.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDump3.TabIndex = 19;
            this.m_TPDateTimeExcelDump3.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelSelectDateTime4
            // 
            this.m_LabelSelectDateTime4.AutoSize = true;
            this.m_LabelSelectDateTime4.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectDateTime4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectDateTime4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDateTime4.Location = new System.Drawing.Point(6, 58);
            this.m_LabelSelectDateTime4.Name = "m_LabelSelectDateTime4";
            this.m_LabelSelectDateTime4.Size = new System.Drawing.Size(74, 13);
            this.m_LabelSelectDateTime4.TabIndex = 20;
            this.m_LabelSelectDateTime4.Text = "Select Time 5:";
            // 
            // m_TPDateTimeExcelDump4
            // 
            this.m_TPDateTimeExcelDump4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimeExcelDump4.CustomFormat = " HH:mm";
            this.m_TPDateTimeExcelDump4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimeExcelDump4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimeExcelDump4.Location = new System.Drawing.Point(100, 52);
            this.m_TPDateTimeExcelDump4.Name = "m_TPDateTimeExcelDump4";
            this.m_TPDateTimeExcelDump4.ShowUpDown = true;
            this.m_TPDateTimeExcelDump4.Size = new System.Drawing.Size(57, 21);
            this.m_TPDateTimeExcelDump4.TabIndex = 19;
            this.m_TPDateTimeExcelDump4.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 100);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(140, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "ForeColor :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "BackColor:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 2;
            this.label13.Text = "Font :";
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnCancel.Location = new System.Drawing.Point(214, 398);
        }
        #endregion
    }
}
