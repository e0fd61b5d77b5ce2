/*
 * Sets the layout, fonts and text of the market watch, workspace, column profile and portfolio
 * preference controls, places each in its group box, and attaches their change and click handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Threading;
using Microsoft.Win32;
using System.Management;
using System.Runtime.InteropServices;
using TickerPlant_Global;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmPreferences : Form
    {
        private void InitializeComponentPart2()
        {
            ListViewItem item1 = new ListViewItem("LTP");
            ListViewItem item2 = new ListViewItem("Bid");
            ListViewItem item3 = new ListViewItem("Ask");
            ListViewItem item4 = new ListViewItem("Open");
            ListViewItem item5 = new ListViewItem("High");
            ListViewItem item6 = new ListViewItem("Low");
            ListViewItem item7 = new ListViewItem("Close");
            ListViewItem item8 = new ListViewItem("NetChg");
            ListViewItem item9 = new ListViewItem("%Chg");

            m_TabPageMktWatch.UseVisualStyleBackColor = true;

            m_GrpBoxMktWatchSettings.Controls.Add(this.m_TPCheckBoxLTPColorChange);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ComboSearchMktWatch);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_LblSearchMktWatch);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ChkBoxTPPrecision);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ComboNetchgPerchgColor);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_LblNetchgPerchgColor);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_BtnMktWatchDefaults);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_LabelFieldsTooltip);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ListViewTooltipFields);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ChkBoxShowMktWatchToolTip);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ComboDateTime4MktWatch);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_labelDateTime4MktWatch);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ComboTimeFormatInMktWatch);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_LabelTimeFormatInMktWatch);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ChkBoxTrailinngZeros);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_ChkShowGrid);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_RadioBtnTickColorFont);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_RadioBtnTickColorCell);
            m_GrpBoxMktWatchSettings.Controls.Add(this.m_LabelTickColorMktWatch);
            m_GrpBoxMktWatchSettings.Location = new System.Drawing.Point(3, 5);
            m_GrpBoxMktWatchSettings.Name = "m_GrpBoxMktWatchSettings";
            m_GrpBoxMktWatchSettings.Size = new System.Drawing.Size(405, 285);
            m_GrpBoxMktWatchSettings.TabIndex = 3;
            m_GrpBoxMktWatchSettings.TabStop = false;
            m_GrpBoxMktWatchSettings.Text = "Settings";
            // 
            // m_TPCheckBoxLTPColorChange
            // 
            this.m_TPCheckBoxLTPColorChange.AutoSize = true;
            this.m_TPCheckBoxLTPColorChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPCheckBoxLTPColorChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPCheckBoxLTPColorChange.Location = new System.Drawing.Point(200, 124);
            this.m_TPCheckBoxLTPColorChange.Name = "m_TPCheckBoxLTPColorChange";
            this.m_TPCheckBoxLTPColorChange.Size = new System.Drawing.Size(146, 17);
            this.m_TPCheckBoxLTPColorChange.TabIndex = 47;
            this.m_TPCheckBoxLTPColorChange.Text = " LTP Color on Net Change";
            this.m_TPCheckBoxLTPColorChange.UseVisualStyleBackColor = true;
            this.m_TPCheckBoxLTPColorChange.CheckedChanged += new System.EventHandler(this.m_TPCheckBoxLTPColorChange_CheckedChanged);
            // 
            // m_ComboSearchMktWatch
            // 
            this.m_ComboSearchMktWatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSearchMktWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboSearchMktWatch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSearchMktWatch.FormattingEnabled = true;
            this.m_ComboSearchMktWatch.Location = new System.Drawing.Point(202, 168);
            this.m_ComboSearchMktWatch.MaxLength = 25;
            this.m_ComboSearchMktWatch.Name = "m_ComboSearchMktWatch";
            this.m_ComboSearchMktWatch.Size = new System.Drawing.Size(90, 21);
            this.m_ComboSearchMktWatch.TabIndex = 46;
            // 
            // m_LblSearchMktWatch
            // 
            this.m_LblSearchMktWatch.AutoSize = true;
            this.m_LblSearchMktWatch.BackColor = System.Drawing.Color.Transparent;
            this.m_LblSearchMktWatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSearchMktWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblSearchMktWatch.Location = new System.Drawing.Point(15, 171);
            this.m_LblSearchMktWatch.Name = "m_LblSearchMktWatch";
            this.m_LblSearchMktWatch.Size = new System.Drawing.Size(130, 13);
            this.m_LblSearchMktWatch.TabIndex = 45;
            this.m_LblSearchMktWatch.Text = "Search In Market Watch :";
            // 
            // m_ChkBoxTPPrecision
            // 
            this.m_ChkBoxTPPrecision.AutoSize = true;
            this.m_ChkBoxTPPrecision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxTPPrecision.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxTPPrecision.Location = new System.Drawing.Point(15, 124);
            this.m_ChkBoxTPPrecision.Name = "m_ChkBoxTPPrecision";
            this.m_ChkBoxTPPrecision.Size = new System.Drawing.Size(95, 17);
            this.m_ChkBoxTPPrecision.TabIndex = 43;
            this.m_ChkBoxTPPrecision.Text = "Exch. Precision";
            this.m_ChkBoxTPPrecision.UseVisualStyleBackColor = true;
            // 
            // m_ComboNetchgPerchgColor
            // 
            this.m_ComboNetchgPerchgColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboNetchgPerchgColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboNetchgPerchgColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboNetchgPerchgColor.FormattingEnabled = true;
            this.m_ComboNetchgPerchgColor.Location = new System.Drawing.Point(202, 141);
            this.m_ComboNetchgPerchgColor.MaxLength = 25;
            this.m_ComboNetchgPerchgColor.Name = "m_ComboNetchgPerchgColor";
            this.m_ComboNetchgPerchgColor.Size = new System.Drawing.Size(90, 21);
            this.m_ComboNetchgPerchgColor.TabIndex = 42;
            // 
            // m_LblNetchgPerchgColor
            // 
            this.m_LblNetchgPerchgColor.AutoSize = true;
            this.m_LblNetchgPerchgColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LblNetchgPerchgColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblNetchgPerchgColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblNetchgPerchgColor.Location = new System.Drawing.Point(13, 147);
            this.m_LblNetchgPerchgColor.Name = "m_LblNetchgPerchgColor";
            this.m_LblNetchgPerchgColor.Size = new System.Drawing.Size(135, 13);
            this.m_LblNetchgPerchgColor.TabIndex = 41;
            this.m_LblNetchgPerchgColor.Text = "%Chg / NetChg Color On :\r\n";
            // 
            // m_BtnMktWatchDefaults
            // 
            this.m_BtnMktWatchDefaults.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnMktWatchDefaults.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnMktWatchDefaults.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnMktWatchDefaults.Location = new System.Drawing.Point(269, 246);
            this.m_BtnMktWatchDefaults.Name = "m_BtnMktWatchDefaults";
            this.m_BtnMktWatchDefaults.Size = new System.Drawing.Size(123, 25);
            this.m_BtnMktWatchDefaults.TabIndex = 40;
            this.m_BtnMktWatchDefaults.Text = "Restore Defaults";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnMktWatchDefaults, "Restore Defaults");
            this.m_BtnMktWatchDefaults.UseVisualStyleBackColor = true;
            this.m_BtnMktWatchDefaults.Click += new System.EventHandler(this.m_BtnMktWatchDefaults_Click);
            // 
            // m_LabelFieldsTooltip
            // 
            this.m_LabelFieldsTooltip.AutoSize = true;
            this.m_LabelFieldsTooltip.Location = new System.Drawing.Point(6, 16);
            this.m_LabelFieldsTooltip.Name = "m_LabelFieldsTooltip";
            this.m_LabelFieldsTooltip.Size = new System.Drawing.Size(86, 13);
            this.m_LabelFieldsTooltip.TabIndex = 37;
            this.m_LabelFieldsTooltip.Text = "Fields for Tooltip";
            this.m_LabelFieldsTooltip.Visible = false;
            // 
            // m_ListViewTooltipFields
            // 
            this.m_ListViewTooltipFields.CheckBoxes = true;
            item1.StateImageIndex = 0;
            item2.StateImageIndex = 0;
            item3.StateImageIndex = 0;
            item4.StateImageIndex = 0;
            item5.StateImageIndex = 0;
            item6.StateImageIndex = 0;
            item7.StateImageIndex = 0;
            item8.StateImageIndex = 0;
            item9.StateImageIndex = 0;
            this.m_ListViewTooltipFields.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            item1,
            item2,
            item3,
            item4,
            item5,
            item6,
            item7,
            item8,
            item9});
            this.m_ListViewTooltipFields.Location = new System.Drawing.Point(8, 33);
            this.m_ListViewTooltipFields.Name = "m_ListViewTooltipFields";
            this.m_ListViewTooltipFields.Size = new System.Drawing.Size(387, 57);
            this.m_ListViewTooltipFields.TabIndex = 39;
            this.m_ListViewTooltipFields.UseCompatibleStateImageBehavior = false;
            this.m_ListViewTooltipFields.View = System.Windows.Forms.View.List;
            this.m_ListViewTooltipFields.Visible = false;
            // 
            // m_ChkBoxShowMktWatchToolTip
            // 
            this.m_ChkBoxShowMktWatchToolTip.AutoSize = true;
            this.m_ChkBoxShowMktWatchToolTip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxShowMktWatchToolTip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxShowMktWatchToolTip.Location = new System.Drawing.Point(15, 168);
            this.m_ChkBoxShowMktWatchToolTip.Name = "m_ChkBoxShowMktWatchToolTip";
            this.m_ChkBoxShowMktWatchToolTip.Size = new System.Drawing.Size(84, 17);
            this.m_ChkBoxShowMktWatchToolTip.TabIndex = 38;
            this.m_ChkBoxShowMktWatchToolTip.Text = "Show Tooltip";
            this.m_ChkBoxShowMktWatchToolTip.UseVisualStyleBackColor = true;
            this.m_ChkBoxShowMktWatchToolTip.Visible = false;
            // 
            // m_ComboDateTime4MktWatch
            // 
            this.m_ComboDateTime4MktWatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDateTime4MktWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboDateTime4MktWatch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDateTime4MktWatch.FormattingEnabled = true;
            this.m_ComboDateTime4MktWatch.Location = new System.Drawing.Point(200, 47);
            this.m_ComboDateTime4MktWatch.MaxLength = 25;
            this.m_ComboDateTime4MktWatch.Name = "m_ComboDateTime4MktWatch";
            this.m_ComboDateTime4MktWatch.Size = new System.Drawing.Size(192, 21);
            this.m_ComboDateTime4MktWatch.TabIndex = 36;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboDateTime4MktWatch, "Date Time Format");
            // 
            // m_labelDateTime4MktWatch
            // 
            this.m_labelDateTime4MktWatch.AutoSize = true;
            this.m_labelDateTime4MktWatch.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDateTime4MktWatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_labelDateTime4MktWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelDateTime4MktWatch.Location = new System.Drawing.Point(12, 49);
            this.m_labelDateTime4MktWatch.Name = "m_labelDateTime4MktWatch";
            this.m_labelDateTime4MktWatch.Size = new System.Drawing.Size(174, 13);
            this.m_labelDateTime4MktWatch.TabIndex = 35;
            this.m_labelDateTime4MktWatch.Text = "DateTime Format in MarketWatch :";
            // 
            // m_ComboTimeFormatInMktWatch
            // 
            this.m_ComboTimeFormatInMktWatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTimeFormatInMktWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboTimeFormatInMktWatch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboTimeFormatInMktWatch.FormattingEnabled = true;
            this.m_ComboTimeFormatInMktWatch.Location = new System.Drawing.Point(200, 16);
            this.m_ComboTimeFormatInMktWatch.MaxLength = 25;
            this.m_ComboTimeFormatInMktWatch.Name = "m_ComboTimeFormatInMktWatch";
            this.m_ComboTimeFormatInMktWatch.Size = new System.Drawing.Size(192, 21);
            this.m_ComboTimeFormatInMktWatch.TabIndex = 33;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboTimeFormatInMktWatch, "Time Format");
            // 
            // m_LabelTimeFormatInMktWatch
            // 
            this.m_LabelTimeFormatInMktWatch.AutoSize = true;
            this.m_LabelTimeFormatInMktWatch.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTimeFormatInMktWatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTimeFormatInMktWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTimeFormatInMktWatch.Location = new System.Drawing.Point(12, 20);
            this.m_LabelTimeFormatInMktWatch.Name = "m_LabelTimeFormatInMktWatch";
            this.m_LabelTimeFormatInMktWatch.Size = new System.Drawing.Size(151, 13);
            this.m_LabelTimeFormatInMktWatch.TabIndex = 34;
            this.m_LabelTimeFormatInMktWatch.Text = "Time Format in MarketWatch :";
            // 
            // m_ChkBoxTrailinngZeros
            // 
            this.m_ChkBoxTrailinngZeros.AutoSize = true;
            this.m_ChkBoxTrailinngZeros.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxTrailinngZeros.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxTrailinngZeros.Location = new System.Drawing.Point(200, 101);
            this.m_ChkBoxTrailinngZeros.Name = "m_ChkBoxTrailinngZeros";
            this.m_ChkBoxTrailinngZeros.Size = new System.Drawing.Size(121, 17);
            this.m_ChkBoxTrailinngZeros.TabIndex = 32;
            this.m_ChkBoxTrailinngZeros.Text = "Allow Trailing Zeroes";
            this.m_ChkBoxTrailinngZeros.UseVisualStyleBackColor = true;
            // 
            // m_ChkShowGrid
            // 
            this.m_ChkShowGrid.AutoSize = true;
            this.m_ChkShowGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkShowGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkShowGrid.Location = new System.Drawing.Point(15, 101);
            this.m_ChkShowGrid.Name = "m_ChkShowGrid";
            this.m_ChkShowGrid.Size = new System.Drawing.Size(149, 17);
            this.m_ChkShowGrid.TabIndex = 31;
            this.m_ChkShowGrid.Text = "Show Grid in MarketWatch";
            this.m_ChkShowGrid.UseVisualStyleBackColor = true;
            this.m_ChkShowGrid.CheckedChanged += new System.EventHandler(this.m_ChkShowGrid_CheckedChanged);
            // 
            // m_RadioBtnTickColorFont
            // 
            this.m_RadioBtnTickColorFont.AutoSize = true;
            this.m_RadioBtnTickColorFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnTickColorFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_RadioBtnTickColorFont.Location = new System.Drawing.Point(265, 78);
            this.m_RadioBtnTickColorFont.Name = "m_RadioBtnTickColorFont";
            this.m_RadioBtnTickColorFont.Size = new System.Drawing.Size(46, 17);
            this.m_RadioBtnTickColorFont.TabIndex = 30;
            this.m_RadioBtnTickColorFont.Text = "Font";
            this.m_RadioBtnTickColorFont.UseVisualStyleBackColor = true;
            this.m_RadioBtnTickColorFont.CheckedChanged += new System.EventHandler(this.m_RadioBtnTickColorFont_CheckedChanged);
            // 
            // m_RadioBtnTickColorCell
            // 
            this.m_RadioBtnTickColorCell.AutoSize = true;
            this.m_RadioBtnTickColorCell.Checked = true;
            this.m_RadioBtnTickColorCell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnTickColorCell.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_RadioBtnTickColorCell.Location = new System.Drawing.Point(200, 78);
            this.m_RadioBtnTickColorCell.Name = "m_RadioBtnTickColorCell";
            this.m_RadioBtnTickColorCell.Size = new System.Drawing.Size(41, 17);
            this.m_RadioBtnTickColorCell.TabIndex = 29;
            this.m_RadioBtnTickColorCell.TabStop = true;
            this.m_RadioBtnTickColorCell.Text = "Cell";
            this.m_RadioBtnTickColorCell.UseVisualStyleBackColor = true;
            // 
            // m_LabelTickColorMktWatch
            // 
            this.m_LabelTickColorMktWatch.AutoSize = true;
            this.m_LabelTickColorMktWatch.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTickColorMktWatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTickColorMktWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTickColorMktWatch.Location = new System.Drawing.Point(12, 80);
            this.m_LabelTickColorMktWatch.Name = "m_LabelTickColorMktWatch";
            this.m_LabelTickColorMktWatch.Size = new System.Drawing.Size(142, 13);
            this.m_LabelTickColorMktWatch.TabIndex = 28;
            this.m_LabelTickColorMktWatch.Text = "MarketWatch Tickcolor On : ";
            // 
            // m_TabPageWorkSpace
            // 
            this.m_TabPageWorkSpace.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageWorkSpace.Controls.Add(this.m_GroupBoxWorkSpace);
            this.m_TabPageWorkSpace.Controls.Add(this.m_GroupBoxColumnProfile);
            this.m_TabPageWorkSpace.Controls.Add(this.m_BtnRestoreWorkSpace);
            this.m_TabPageWorkSpace.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageWorkSpace.Name = "m_TabPageWorkSpace";
            this.m_TabPageWorkSpace.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageWorkSpace.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageWorkSpace.TabIndex = 1;
            this.m_TabPageWorkSpace.Text = "WorkSpace";
            // 
            // m_GroupBoxWorkSpace
            // 
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_TxtBoxRotationInterval);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_LabelRotationInterval);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_CheckBoxSaveLastWrkSpace);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_ComboBoxWorkSheet);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_LabelDefaultWorkSheet);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_ComboWorkSpace);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_LabelLocWorkStnInSec);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_LabelLocWorkStnInMin);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_LabelLocWorkStn);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_LabelSelectWorkSpace);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_ChkAutoLockWS);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_ChkShowDateTime);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_TxtNumLockWorkStnInMin);
            this.m_GroupBoxWorkSpace.Controls.Add(this.m_TxtNumLockWorkStnInSeconds);
            this.m_GroupBoxWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxWorkSpace.Location = new System.Drawing.Point(6, 3);
            this.m_GroupBoxWorkSpace.Name = "m_GroupBoxWorkSpace";
            this.m_GroupBoxWorkSpace.Size = new System.Drawing.Size(350, 163);
            this.m_GroupBoxWorkSpace.TabIndex = 0;
            this.m_GroupBoxWorkSpace.TabStop = false;
            this.m_GroupBoxWorkSpace.Text = "WorkSpace";
            // 
            // m_TxtBoxRotationInterval
            // 
            this.m_TxtBoxRotationInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxRotationInterval.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxRotationInterval.Location = new System.Drawing.Point(158, 88);
            this.m_TxtBoxRotationInterval.MaxLength = 3;
            this.m_TxtBoxRotationInterval.Name = "m_TxtBoxRotationInterval";
            this.m_TxtBoxRotationInterval.Size = new System.Drawing.Size(48, 21);
            this.m_TxtBoxRotationInterval.TabIndex = 24;
            this.m_TxtBoxRotationInterval.Visible = false;
            // 
            // m_LabelRotationInterval
            // 
            this.m_LabelRotationInterval.AutoSize = true;
            this.m_LabelRotationInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRotationInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRotationInterval.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRotationInterval.Location = new System.Drawing.Point(12, 92);
            this.m_LabelRotationInterval.Name = "m_LabelRotationInterval";
            this.m_LabelRotationInterval.Size = new System.Drawing.Size(142, 13);
            this.m_LabelRotationInterval.TabIndex = 22;
            this.m_LabelRotationInterval.Text = "Rotation Interval (In Secs) :";
            this.m_LabelRotationInterval.Visible = false;
            // 
            // m_CheckBoxSaveLastWrkSpace
            // 
            this.m_CheckBoxSaveLastWrkSpace.AutoSize = true;
            this.m_CheckBoxSaveLastWrkSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckBoxSaveLastWrkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CheckBoxSaveLastWrkSpace.Location = new System.Drawing.Point(9, 63);
            this.m_CheckBoxSaveLastWrkSpace.Name = "m_CheckBoxSaveLastWrkSpace";
            this.m_CheckBoxSaveLastWrkSpace.Size = new System.Drawing.Size(127, 17);
            this.m_CheckBoxSaveLastWrkSpace.TabIndex = 21;
            this.m_CheckBoxSaveLastWrkSpace.Text = "Last WorkSpace Save";
            this.m_CheckBoxSaveLastWrkSpace.UseVisualStyleBackColor = true;
            this.m_CheckBoxSaveLastWrkSpace.CheckedChanged += new System.EventHandler(this.m_CheckBoxSaveLastWrkSpace_CheckedChanged);
            // 
            // m_ComboBoxWorkSheet
            // 
            this.m_ComboBoxWorkSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxWorkSheet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxWorkSheet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxWorkSheet.FormattingEnabled = true;
            this.m_ComboBoxWorkSheet.Location = new System.Drawing.Point(158, 36);
            this.m_ComboBoxWorkSheet.Name = "m_ComboBoxWorkSheet";
            this.m_ComboBoxWorkSheet.Size = new System.Drawing.Size(140, 21);
            this.m_ComboBoxWorkSheet.TabIndex = 19;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboBoxWorkSheet, "Default WorkSheet");
            // 
            // m_LabelDefaultWorkSheet
            // 
            this.m_LabelDefaultWorkSheet.AutoSize = true;
            this.m_LabelDefaultWorkSheet.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDefaultWorkSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDefaultWorkSheet.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDefaultWorkSheet.Location = new System.Drawing.Point(6, 39);
            this.m_LabelDefaultWorkSheet.Name = "m_LabelDefaultWorkSheet";
            this.m_LabelDefaultWorkSheet.Size = new System.Drawing.Size(108, 13);
            this.m_LabelDefaultWorkSheet.TabIndex = 20;
            this.m_LabelDefaultWorkSheet.Text = " Default WorkSheet :";
            // 
            // m_ComboWorkSpace
            // 
            this.m_ComboWorkSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboWorkSpace.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboWorkSpace.FormattingEnabled = true;
            this.m_ComboWorkSpace.Location = new System.Drawing.Point(158, 12);
            this.m_ComboWorkSpace.Name = "m_ComboWorkSpace";
            this.m_ComboWorkSpace.Size = new System.Drawing.Size(140, 21);
            this.m_ComboWorkSpace.TabIndex = 9;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboWorkSpace, "Default workspace");
            this.m_ComboWorkSpace.SelectedIndexChanged += new System.EventHandler(this.m_ComboWorkSpace_SelectedIndexChanged);
            // 
            // m_LabelLocWorkStnInSec
            // 
            this.m_LabelLocWorkStnInSec.AutoSize = true;
            this.m_LabelLocWorkStnInSec.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLocWorkStnInSec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLocWorkStnInSec.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLocWorkStnInSec.Location = new System.Drawing.Point(250, 137);
            this.m_LabelLocWorkStnInSec.Name = "m_LabelLocWorkStnInSec";
            this.m_LabelLocWorkStnInSec.Size = new System.Drawing.Size(47, 13);
            this.m_LabelLocWorkStnInSec.TabIndex = 18;
            this.m_LabelLocWorkStnInSec.Text = "Seconds";
            this.m_LabelLocWorkStnInSec.Visible = false;
            // 
            // m_LabelLocWorkStnInMin
            // 
            this.m_LabelLocWorkStnInMin.AutoSize = true;
            this.m_LabelLocWorkStnInMin.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLocWorkStnInMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLocWorkStnInMin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLocWorkStnInMin.Location = new System.Drawing.Point(151, 137);
            this.m_LabelLocWorkStnInMin.Name = "m_LabelLocWorkStnInMin";
            this.m_LabelLocWorkStnInMin.Size = new System.Drawing.Size(27, 13);
            this.m_LabelLocWorkStnInMin.TabIndex = 17;
            this.m_LabelLocWorkStnInMin.Text = "Min.";
            this.m_LabelLocWorkStnInMin.Visible = false;
            // 
            // m_LabelLocWorkStn
            // 
            this.m_LabelLocWorkStn.AutoSize = true;
            this.m_LabelLocWorkStn.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLocWorkStn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLocWorkStn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLocWorkStn.Location = new System.Drawing.Point(10, 137);
            this.m_LabelLocWorkStn.Name = "m_LabelLocWorkStn";
            this.m_LabelLocWorkStn.Size = new System.Drawing.Size(93, 13);
            this.m_LabelLocWorkStn.TabIndex = 4;
            this.m_LabelLocWorkStn.Text = "Lock Work Station";
            this.m_LabelLocWorkStn.Visible = false;
            // 
            // m_LabelSelectWorkSpace
            // 
            this.m_LabelSelectWorkSpace.AutoSize = true;
            this.m_LabelSelectWorkSpace.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectWorkSpace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectWorkSpace.Location = new System.Drawing.Point(6, 15);
            this.m_LabelSelectWorkSpace.Name = "m_LabelSelectWorkSpace";
            this.m_LabelSelectWorkSpace.Size = new System.Drawing.Size(109, 13);
            this.m_LabelSelectWorkSpace.TabIndex = 16;
            this.m_LabelSelectWorkSpace.Text = " Default WorkSpace :";
            // 
            // m_ChkAutoLockWS
            // 
            this.m_ChkAutoLockWS.AutoSize = true;
            this.m_ChkAutoLockWS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkAutoLockWS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkAutoLockWS.Location = new System.Drawing.Point(11, 60);
            this.m_ChkAutoLockWS.Name = "m_ChkAutoLockWS";
            this.m_ChkAutoLockWS.Size = new System.Drawing.Size(135, 17);
            this.m_ChkAutoLockWS.TabIndex = 10;
            this.m_ChkAutoLockWS.Text = "Auto Lock Work Station";
            this.m_ChkAutoLockWS.UseVisualStyleBackColor = true;
            this.m_ChkAutoLockWS.Visible = false;
            this.m_ChkAutoLockWS.CheckedChanged += new System.EventHandler(this.m_ChkAutoLockWS_CheckedChanged);
            // 
            // m_ChkShowDateTime
            // 
            this.m_ChkShowDateTime.AutoSize = true;
            this.m_ChkShowDateTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkShowDateTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkShowDateTime.Location = new System.Drawing.Point(189, 60);
            this.m_ChkShowDateTime.Name = "m_ChkShowDateTime";
            this.m_ChkShowDateTime.Size = new System.Drawing.Size(107, 17);
            this.m_ChkShowDateTime.TabIndex = 11;
            this.m_ChkShowDateTime.Text = "Show Date / Time";
            this.m_ChkShowDateTime.UseVisualStyleBackColor = true;
            this.m_ChkShowDateTime.Visible = false;
            this.m_ChkShowDateTime.CheckedChanged += new System.EventHandler(this.m_ChkShowDateTime_CheckedChanged);
            // 
            // m_TxtNumLockWorkStnInMin
            // 
            this.m_TxtNumLockWorkStnInMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtNumLockWorkStnInMin.Enabled = false;
            this.m_TxtNumLockWorkStnInMin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtNumLockWorkStnInMin.Location = new System.Drawing.Point(118, 131);
            this.m_TxtNumLockWorkStnInMin.Name = "m_TxtNumLockWorkStnInMin";
            this.m_TxtNumLockWorkStnInMin.Size = new System.Drawing.Size(29, 21);
            this.m_TxtNumLockWorkStnInMin.TabIndex = 12;
            this.m_TxtNumLockWorkStnInMin.Visible = false;
            // 
            // m_TxtNumLockWorkStnInSeconds
            // 
            this.m_TxtNumLockWorkStnInSeconds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtNumLockWorkStnInSeconds.Enabled = false;
            this.m_TxtNumLockWorkStnInSeconds.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtNumLockWorkStnInSeconds.Location = new System.Drawing.Point(197, 131);
            this.m_TxtNumLockWorkStnInSeconds.Name = "m_TxtNumLockWorkStnInSeconds";
            this.m_TxtNumLockWorkStnInSeconds.Size = new System.Drawing.Size(48, 21);
            this.m_TxtNumLockWorkStnInSeconds.TabIndex = 13;
            this.m_TxtNumLockWorkStnInSeconds.Visible = false;
            // 
            // m_GroupBoxColumnProfile
            // 
            this.m_GroupBoxColumnProfile.Controls.Add(this.m_LabelColumnProfileView);
            this.m_GroupBoxColumnProfile.Controls.Add(this.m_RdBtnLastUpdated);
            this.m_GroupBoxColumnProfile.Controls.Add(this.m_RdBtnDefaultProfile);
            this.m_GroupBoxColumnProfile.Controls.Add(this.m_RdBtnAllColumn);
            this.m_GroupBoxColumnProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxColumnProfile.Location = new System.Drawing.Point(3, 98);
            this.m_GroupBoxColumnProfile.Name = "m_GroupBoxColumnProfile";
            this.m_GroupBoxColumnProfile.Size = new System.Drawing.Size(353, 64);
            this.m_GroupBoxColumnProfile.TabIndex = 1;
            this.m_GroupBoxColumnProfile.TabStop = false;
            this.m_GroupBoxColumnProfile.Text = "Column Profile";
            this.m_GroupBoxColumnProfile.Visible = false;
            // 
            // m_LabelColumnProfileView
            // 
            this.m_LabelColumnProfileView.AutoSize = true;
            this.m_LabelColumnProfileView.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelColumnProfileView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelColumnProfileView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelColumnProfileView.Location = new System.Drawing.Point(6, 17);
            this.m_LabelColumnProfileView.Name = "m_LabelColumnProfileView";
            this.m_LabelColumnProfileView.Size = new System.Drawing.Size(102, 13);
            this.m_LabelColumnProfileView.TabIndex = 4;
            this.m_LabelColumnProfileView.Text = "Open all views with ";
            // 
            // m_RdBtnLastUpdated
            // 
            this.m_RdBtnLastUpdated.AutoSize = true;
            this.m_RdBtnLastUpdated.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnLastUpdated.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RdBtnLastUpdated.Location = new System.Drawing.Point(208, 33);
            this.m_RdBtnLastUpdated.Name = "m_RdBtnLastUpdated";
            this.m_RdBtnLastUpdated.Size = new System.Drawing.Size(88, 17);
            this.m_RdBtnLastUpdated.TabIndex = 17;
            this.m_RdBtnLastUpdated.Text = "Last Updated";
            this.m_RdBtnLastUpdated.UseVisualStyleBackColor = true;
            this.m_RdBtnLastUpdated.CheckedChanged += new System.EventHandler(this.m_RdBtnLastUpdated_CheckedChanged);
            // 
            // m_RdBtnDefaultProfile
            // 
            this.m_RdBtnDefaultProfile.AutoSize = true;
            this.m_RdBtnDefaultProfile.Checked = true;
            this.m_RdBtnDefaultProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnDefaultProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RdBtnDefaultProfile.Location = new System.Drawing.Point(99, 33);
            this.m_RdBtnDefaultProfile.Name = "m_RdBtnDefaultProfile";
            this.m_RdBtnDefaultProfile.Size = new System.Drawing.Size(92, 17);
            this.m_RdBtnDefaultProfile.TabIndex = 16;
            this.m_RdBtnDefaultProfile.TabStop = true;
            this.m_RdBtnDefaultProfile.Text = "Default Profile";
            this.m_RdBtnDefaultProfile.UseVisualStyleBackColor = true;
            this.m_RdBtnDefaultProfile.CheckedChanged += new System.EventHandler(this.m_RdBtnDefaultProfile_CheckedChanged);
            // 
            // m_RdBtnAllColumn
            // 
            this.m_RdBtnAllColumn.AutoSize = true;
            this.m_RdBtnAllColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnAllColumn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RdBtnAllColumn.Location = new System.Drawing.Point(9, 33);
            this.m_RdBtnAllColumn.Name = "m_RdBtnAllColumn";
            this.m_RdBtnAllColumn.Size = new System.Drawing.Size(73, 17);
            this.m_RdBtnAllColumn.TabIndex = 15;
            this.m_RdBtnAllColumn.Text = "All Column";
            this.m_RdBtnAllColumn.UseVisualStyleBackColor = true;
            this.m_RdBtnAllColumn.CheckedChanged += new System.EventHandler(this.m_RdBtnAllColumn_CheckedChanged);
            // 
            // m_BtnRestoreWorkSpace
            // 
            this.m_BtnRestoreWorkSpace.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnRestoreWorkSpace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnRestoreWorkSpace.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnRestoreWorkSpace.Location = new System.Drawing.Point(238, 177);
            this.m_BtnRestoreWorkSpace.Name = "m_BtnRestoreWorkSpace";
            this.m_BtnRestoreWorkSpace.Size = new System.Drawing.Size(118, 25);
            this.m_BtnRestoreWorkSpace.TabIndex = 18;
            this.m_BtnRestoreWorkSpace.Text = "Restore Defaults";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnRestoreWorkSpace, "Restore Defaults");
            this.m_BtnRestoreWorkSpace.UseVisualStyleBackColor = true;
            this.m_BtnRestoreWorkSpace.Visible = false;
            this.m_BtnRestoreWorkSpace.Click += new System.EventHandler(this.m_BtnRestoreWorkSpace_Click);
            // 
            // m_TabPageColumnProfile
            // 
            this.m_TabPageColumnProfile.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageColumnProfile.Controls.Add(this.m_GrpBoxColumnProfile);
            this.m_TabPageColumnProfile.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageColumnProfile.Name = "m_TabPageColumnProfile";
            this.m_TabPageColumnProfile.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageColumnProfile.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageColumnProfile.TabIndex = 3;
            this.m_TabPageColumnProfile.Text = "Column Profile";
            // 
            // m_GrpBoxColumnProfile
            // 
            this.m_GrpBoxColumnProfile.BackColor = System.Drawing.SystemColors.Control;
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_ComboExcelProfile);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_LabelExcelProfile);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_LabelSelectColumnProfile);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_ComboColumnProfile);
            this.m_GrpBoxColumnProfile.Controls.Add(this.m_LabelColumnProfile);
            this.m_GrpBoxColumnProfile.Location = new System.Drawing.Point(6, 6);
            this.m_GrpBoxColumnProfile.Name = "m_GrpBoxColumnProfile";
            this.m_GrpBoxColumnProfile.Size = new System.Drawing.Size(350, 107);
            this.m_GrpBoxColumnProfile.TabIndex = 2;
            this.m_GrpBoxColumnProfile.TabStop = false;
            this.m_GrpBoxColumnProfile.Text = "Column Profile";
            // 
            // m_ComboExcelProfile
            // 
            this.m_ComboExcelProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboExcelProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboExcelProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboExcelProfile.FormattingEnabled = true;
            this.m_ComboExcelProfile.Location = new System.Drawing.Point(118, 70);
            this.m_ComboExcelProfile.Name = "m_ComboExcelProfile";
            this.m_ComboExcelProfile.Size = new System.Drawing.Size(135, 21);
            this.m_ComboExcelProfile.TabIndex = 4;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboExcelProfile, "Column Profile");
            // 
            // m_LabelExcelProfile
            // 
            this.m_LabelExcelProfile.AutoSize = true;
            this.m_LabelExcelProfile.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelExcelProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelExcelProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExcelProfile.Location = new System.Drawing.Point(6, 73);
            this.m_LabelExcelProfile.Name = "m_LabelExcelProfile";
            this.m_LabelExcelProfile.Size = new System.Drawing.Size(36, 13);
            this.m_LabelExcelProfile.TabIndex = 3;
            this.m_LabelExcelProfile.Text = "Excel:";
            // 
            // m_LabelSelectColumnProfile
            // 
            this.m_LabelSelectColumnProfile.AutoSize = true;
            this.m_LabelSelectColumnProfile.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectColumnProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectColumnProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectColumnProfile.Location = new System.Drawing.Point(6, 21);
            this.m_LabelSelectColumnProfile.Name = "m_LabelSelectColumnProfile";
            this.m_LabelSelectColumnProfile.Size = new System.Drawing.Size(145, 13);
            this.m_LabelSelectColumnProfile.TabIndex = 2;
            this.m_LabelSelectColumnProfile.Text = "Select Default Column Profile";
            // 
            // m_ComboColumnProfile
            // 
            this.m_ComboColumnProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboColumnProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboColumnProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboColumnProfile.FormattingEnabled = true;
            this.m_ComboColumnProfile.Location = new System.Drawing.Point(118, 43);
            this.m_ComboColumnProfile.Name = "m_ComboColumnProfile";
            this.m_ComboColumnProfile.Size = new System.Drawing.Size(135, 21);
            this.m_ComboColumnProfile.TabIndex = 1;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboColumnProfile, "Column Profile");
            // 
            // m_LabelColumnProfile
            // 
            this.m_LabelColumnProfile.AutoSize = true;
            this.m_LabelColumnProfile.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelColumnProfile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelColumnProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelColumnProfile.Location = new System.Drawing.Point(6, 46);
            this.m_LabelColumnProfile.Name = "m_LabelColumnProfile";
            this.m_LabelColumnProfile.Size = new System.Drawing.Size(78, 13);
            this.m_LabelColumnProfile.TabIndex = 0;
            this.m_LabelColumnProfile.Text = "Market Watch:";
            // 
            // m_TabPagePortfolio
            // 
            this.m_TabPagePortfolio.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPagePortfolio.Controls.Add(this.m_GroupBoxTicker);
            this.m_TabPagePortfolio.Controls.Add(this.m_GroupBoxMarketWatch);
            this.m_TabPagePortfolio.Location = new System.Drawing.Point(4, 22);
            this.m_TabPagePortfolio.Name = "m_TabPagePortfolio";
            this.m_TabPagePortfolio.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPagePortfolio.Size = new System.Drawing.Size(417, 365);
            this.m_TabPagePortfolio.TabIndex = 0;
            this.m_TabPagePortfolio.Text = "Portfolio";
            // 
            // m_GroupBoxTicker
            // 
            this.m_GroupBoxTicker.Controls.Add(this.m_LabelEquityTicker);
            this.m_GroupBoxTicker.Controls.Add(this.m_ComboEquityTicker);
            this.m_GroupBoxTicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxTicker.Location = new System.Drawing.Point(6, 61);
            this.m_GroupBoxTicker.Name = "m_GroupBoxTicker";
            this.m_GroupBoxTicker.Size = new System.Drawing.Size(350, 50);
            this.m_GroupBoxTicker.TabIndex = 2;
            this.m_GroupBoxTicker.TabStop = false;
            this.m_GroupBoxTicker.Text = "Ticker";
            // 
            // m_LabelEquityTicker
            // 
            this.m_LabelEquityTicker.AutoSize = true;
            this.m_LabelEquityTicker.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelEquityTicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEquityTicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEquityTicker.Location = new System.Drawing.Point(6, 21);
            this.m_LabelEquityTicker.Name = "m_LabelEquityTicker";
            this.m_LabelEquityTicker.Size = new System.Drawing.Size(80, 13);
            this.m_LabelEquityTicker.TabIndex = 4;
            this.m_LabelEquityTicker.Text = "Default Ticker :";
            // 
            // m_ComboEquityTicker
            // 
            this.m_ComboEquityTicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboEquityTicker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ComboEquityTicker.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboEquityTicker.FormattingEnabled = true;
            this.m_ComboEquityTicker.Location = new System.Drawing.Point(100, 18);
            this.m_ComboEquityTicker.MaxLength = 25;
            this.m_ComboEquityTicker.Name = "m_ComboEquityTicker";
            this.m_ComboEquityTicker.Size = new System.Drawing.Size(140, 21);
            this.m_ComboEquityTicker.TabIndex = 7;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboEquityTicker, "Price Ticker");
            // 
            // m_GroupBoxMarketWatch
            // 
            this.m_GroupBoxMarketWatch.Controls.Add(this.m_LabelSelectMarketwatch);
            this.m_GroupBoxMarketWatch.Controls.Add(this.m_ComboMarketWatch);
            this.m_GroupBoxMarketWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxMarketWatch.Location = new System.Drawing.Point(6, 6);
            this.m_GroupBoxMarketWatch.Name = "m_GroupBoxMarketWatch";
            this.m_GroupBoxMarketWatch.Size = new System.Drawing.Size(350, 49);
            this.m_GroupBoxMarketWatch.TabIndex = 1;
            this.m_GroupBoxMarketWatch.TabStop = false;
            this.m_GroupBoxMarketWatch.Text = "Market watch";
            // 
            // m_LabelSelectMarketwatch
            // 
            this.m_LabelSelectMarketwatch.AutoSize = true;
            this.m_LabelSelectMarketwatch.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelectMarketwatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }
    }
}
