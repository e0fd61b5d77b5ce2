/*
 * Builds the bond window's layout (title box, a header of bond inputs and buttons, a read-only
 * grid, and a context menu) and wires control events to handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Reflection.Emit;
using TickerPlant_Global;
using System.Web;
using System.Net.Sockets;
using TickerPlant_TPContributors;

namespace TickerPlant_UI
{
    public partial class CFrmBondCalculator : frmUIBaseAsync
        , IGeneralUIWindow
    {
       /// <summary>
       /// Layout is suspended while properties are set and resumed at the end, so the three docked
       /// panels are arranged once.
       /// </summary>
       private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_ButtonDisplaySymbolBox = new System.Windows.Forms.Button();
            this.m_BtnSaveAsProfile = new System.Windows.Forms.Button();
            this.m_BtnDeleteProfile = new System.Windows.Forms.Button();
            this.m_btnProfileApply = new System.Windows.Forms.Button();
            this.m_TPComboBoxSelectProfile = new FennoRel.CTickerPlantComboBox();
            this.m_LadelSelectProfile = new System.Windows.Forms.Label();
            this.m_btnRefresh = new System.Windows.Forms.Button();
            this.m_btnModify = new System.Windows.Forms.Button();
            this.m_btnClear = new System.Windows.Forms.Button();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_CheckBoxAutoUpdate = new System.Windows.Forms.CheckBox();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_GroupBoxFixed = new System.Windows.Forms.GroupBox();
            this.m_btnScheduleDateInfo = new System.Windows.Forms.Button();
            this.m_TPtextBoxYTMValue = new System.Windows.Forms.TextBox();
            this.m_labelYtm = new System.Windows.Forms.Label();
            this.m_labelReqYld = new System.Windows.Forms.Label();
            this.m_TPTextBoxReqYld = new System.Windows.Forms.TextBox();
            this.m_CheckBoxYTM = new System.Windows.Forms.CheckBox();
            this.m_TPDateTimePickerRedeemDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_labelRedeemDate = new System.Windows.Forms.Label();
            this.m_TPTextBoxRedemptionValue = new System.Windows.Forms.TextBox();
            this.m_labelRedemptionValue = new System.Windows.Forms.Label();
            this.m_TPTextBoxLTP = new System.Windows.Forms.TextBox();
            this.m_labelLTP = new System.Windows.Forms.Label();
            this.m_TPComboBoxDayConvention = new FennoRel.CTickerPlantComboBox();
            this.m_labelDayConvention = new System.Windows.Forms.Label();
            this.m_TPTextBoxFaceValue = new System.Windows.Forms.TextBox();
            this.m_labelFaceValue = new System.Windows.Forms.Label();
            this.m_TPDateTimePickerSettDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_labelSettlementDate = new System.Windows.Forms.Label();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnSearch = new FennoRel.CTickerPlantButton();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_GroupBoxFixed.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(692, 29);
            this.m_PanelLabel.TabIndex = 6;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(692, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.m_btnSearch);
            this.m_PanelHeader.Controls.Add(this.m_ButtonDisplaySymbolBox);
            this.m_PanelHeader.Controls.Add(this.m_BtnSaveAsProfile);
            this.m_PanelHeader.Controls.Add(this.m_BtnDeleteProfile);
            this.m_PanelHeader.Controls.Add(this.m_btnProfileApply);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxSelectProfile);
            this.m_PanelHeader.Controls.Add(this.m_LadelSelectProfile);
            this.m_PanelHeader.Controls.Add(this.m_btnRefresh);
            this.m_PanelHeader.Controls.Add(this.m_btnModify);
            this.m_PanelHeader.Controls.Add(this.m_btnClear);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_CheckBoxAutoUpdate);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_GroupBoxFixed);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 29);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(692, 180);
            this.m_PanelHeader.TabIndex = 7;
            this.m_PanelHeader.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_PanelHeader_DragDrop);
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            this.m_PanelHeader.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_PanelHeader_DragEnter);
            // 
            // m_ButtonDisplaySymbolBox
            // 
            this.m_ButtonDisplaySymbolBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_ButtonDisplaySymbolBox.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
            this.m_ButtonDisplaySymbolBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_ButtonDisplaySymbolBox.Location = new System.Drawing.Point(7, 122);
            this.m_ButtonDisplaySymbolBox.Name = "m_ButtonDisplaySymbolBox";
            this.m_ButtonDisplaySymbolBox.Size = new System.Drawing.Size(16, 16);
            this.m_ButtonDisplaySymbolBox.TabIndex = 91;
            this.m_ButtonDisplaySymbolBox.TabStop = false;
            this.m_ButtonDisplaySymbolBox.UseVisualStyleBackColor = false;
            this.m_ButtonDisplaySymbolBox.Click += new System.EventHandler(this.m_ButtonDisplaySymbolBox_Click);
            // 
            // m_BtnSaveAsProfile
            // 
            this.m_BtnSaveAsProfile.Enabled = false;
            this.m_BtnSaveAsProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnSaveAsProfile.Location = new System.Drawing.Point(479, 146);
            this.m_BtnSaveAsProfile.Name = "m_BtnSaveAsProfile";
            this.m_BtnSaveAsProfile.Size = new System.Drawing.Size(105, 23);
            this.m_BtnSaveAsProfile.TabIndex = 22;
            this.m_BtnSaveAsProfile.Text = "Save As";
            this.m_BtnSaveAsProfile.UseVisualStyleBackColor = true;
            this.m_BtnSaveAsProfile.Click += new System.EventHandler(this.m_BtnSaveAsProfile_Click);
            // 
            // m_BtnDeleteProfile
            // 
            this.m_BtnDeleteProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnDeleteProfile.Location = new System.Drawing.Point(371, 146);
            this.m_BtnDeleteProfile.Name = "m_BtnDeleteProfile";
            this.m_BtnDeleteProfile.Size = new System.Drawing.Size(105, 23);
            this.m_BtnDeleteProfile.TabIndex = 21;
            this.m_BtnDeleteProfile.Text = "Delete Profile";
            this.m_BtnDeleteProfile.UseVisualStyleBackColor = true;
            this.m_BtnDeleteProfile.Click += new System.EventHandler(this.m_BtnDeleteProfile_Click);
            // 
            // m_btnProfileApply
            // 
            this.m_btnProfileApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnProfileApply.Location = new System.Drawing.Point(264, 146);
            this.m_btnProfileApply.Name = "m_btnProfileApply";
            this.m_btnProfileApply.Size = new System.Drawing.Size(105, 23);
            this.m_btnProfileApply.TabIndex = 20;
            this.m_btnProfileApply.Text = "Add Profile";
            this.m_btnProfileApply.UseVisualStyleBackColor = true;
            this.m_btnProfileApply.Click += new System.EventHandler(this.m_btnProfileApply_Click);
            // 
            // m_TPComboBoxSelectProfile
            // 
            this.m_TPComboBoxSelectProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSelectProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSelectProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSelectProfile.FormattingEnabled = true;
            this.m_TPComboBoxSelectProfile.Location = new System.Drawing.Point(181, 148);
            this.m_TPComboBoxSelectProfile.Name = "m_TPComboBoxSelectProfile";
            this.m_TPComboBoxSelectProfile.Size = new System.Drawing.Size(80, 21);
            this.m_TPComboBoxSelectProfile.Sorted = true;
            this.m_TPComboBoxSelectProfile.TabIndex = 19;
            this.m_TPComboBoxSelectProfile.Click += new System.EventHandler(this.m_TPComboBoxSelectProfile_Click);
            // 
            // m_LadelSelectProfile
            // 
            this.m_LadelSelectProfile.AutoSize = true;
            this.m_LadelSelectProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LadelSelectProfile.Location = new System.Drawing.Point(133, 152);
            this.m_LadelSelectProfile.Name = "m_LadelSelectProfile";
            this.m_LadelSelectProfile.Size = new System.Drawing.Size(49, 13);
            this.m_LadelSelectProfile.TabIndex = 18;
            this.m_LadelSelectProfile.Text = "Profile :";
            // 
            // m_btnRefresh
            // 
            this.m_btnRefresh.Enabled = false;
            this.m_btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnRefresh.Location = new System.Drawing.Point(425, 118);
            this.m_btnRefresh.Name = "m_btnRefresh";
            this.m_btnRefresh.Size = new System.Drawing.Size(80, 23);
            this.m_btnRefresh.TabIndex = 16;
            this.m_btnRefresh.Text = "Refresh";
            this.m_btnRefresh.UseVisualStyleBackColor = true;
            this.m_btnRefresh.Click += new System.EventHandler(this.m_btnRefresh_Click);
            // 
            // m_btnModify
            // 
            this.m_btnModify.Enabled = false;
            this.m_btnModify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnModify.Location = new System.Drawing.Point(344, 118);
            this.m_btnModify.Name = "m_btnModify";
            this.m_btnModify.Size = new System.Drawing.Size(80, 23);
            this.m_btnModify.TabIndex = 15;
            this.m_btnModify.Text = "Modify";
            this.m_btnModify.UseVisualStyleBackColor = true;
            this.m_btnModify.Click += new System.EventHandler(this.m_btnModify_Click);
            // 
            // m_btnClear
            // 
            this.m_btnClear.Enabled = false;
            this.m_btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnClear.Location = new System.Drawing.Point(505, 118);
            this.m_btnClear.Name = "m_btnClear";
            this.m_btnClear.Size = new System.Drawing.Size(80, 23);
            this.m_btnClear.TabIndex = 17;
            this.m_btnClear.Text = "Delete";
            this.m_btnClear.UseVisualStyleBackColor = true;
            this.m_btnClear.Click += new System.EventHandler(this.m_btnClear_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Enabled = false;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(264, 118);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(80, 23);
            this.m_BtnApply.TabIndex = 14;
            this.m_BtnApply.Text = "Add";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(63, 117);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 12;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_CheckBoxAutoUpdate
            // 
            this.m_CheckBoxAutoUpdate.AutoSize = true;
            this.m_CheckBoxAutoUpdate.Checked = true;
            this.m_CheckBoxAutoUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxAutoUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CheckBoxAutoUpdate.Location = new System.Drawing.Point(138, 121);
            this.m_CheckBoxAutoUpdate.Name = "m_CheckBoxAutoUpdate";
            this.m_CheckBoxAutoUpdate.Size = new System.Drawing.Size(97, 17);
            this.m_CheckBoxAutoUpdate.TabIndex = 13;
            this.m_CheckBoxAutoUpdate.Text = "Auto Update";
            this.m_CheckBoxAutoUpdate.UseVisualStyleBackColor = true;
            this.m_CheckBoxAutoUpdate.CheckedChanged += new System.EventHandler(this.m_CheckBoxAutoUpdate_CheckedChanged);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(33, 117);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 11;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_GroupBoxFixed
            // 
            this.m_GroupBoxFixed.Controls.Add(this.m_btnScheduleDateInfo);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPtextBoxYTMValue);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelYtm);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelReqYld);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPTextBoxReqYld);
            this.m_GroupBoxFixed.Controls.Add(this.m_CheckBoxYTM);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPDateTimePickerRedeemDate);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelRedeemDate);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPTextBoxRedemptionValue);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelRedemptionValue);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPTextBoxLTP);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelLTP);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPComboBoxDayConvention);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelDayConvention);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPTextBoxFaceValue);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelFaceValue);
            this.m_GroupBoxFixed.Controls.Add(this.m_TPDateTimePickerSettDate);
            this.m_GroupBoxFixed.Controls.Add(this.m_labelSettlementDate);
            this.m_GroupBoxFixed.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxFixed.Location = new System.Drawing.Point(7, 5);
            this.m_GroupBoxFixed.Name = "m_GroupBoxFixed";
            this.m_GroupBoxFixed.Size = new System.Drawing.Size(578, 107);
            this.m_GroupBoxFixed.TabIndex = 0;
            this.m_GroupBoxFixed.TabStop = false;
            this.m_GroupBoxFixed.Text = "Bond Description";
            // 
            // m_btnScheduleDateInfo
            // 
            this.m_btnScheduleDateInfo.Location = new System.Drawing.Point(207, 73);
            this.m_btnScheduleDateInfo.Name = "m_btnScheduleDateInfo";
            this.m_btnScheduleDateInfo.Size = new System.Drawing.Size(24, 23);
            this.m_btnScheduleDateInfo.TabIndex = 8;
            this.m_btnScheduleDateInfo.Text = "...";
            this.m_btnScheduleDateInfo.UseVisualStyleBackColor = true;
            this.m_btnScheduleDateInfo.Click += new System.EventHandler(this.m_btnScheduleDateInfo_Click);
            // 
            // m_TPtextBoxYTMValue
            // 
            this.m_TPtextBoxYTMValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPtextBoxYTMValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPtextBoxYTMValue.Enabled = false;
            this.m_TPtextBoxYTMValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPtextBoxYTMValue.Location = new System.Drawing.Point(305, 18);
            this.m_TPtextBoxYTMValue.MaxLength = 9;
            this.m_TPtextBoxYTMValue.Name = "m_TPtextBoxYTMValue";
            this.m_TPtextBoxYTMValue.Size = new System.Drawing.Size(77, 21);
            this.m_TPtextBoxYTMValue.TabIndex = 2;
            this.m_TPtextBoxYTMValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPtextBoxYTMValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPtextBoxYTMValue_KeyPress);
            // 
            // m_labelYtm
            // 
            this.m_labelYtm.AutoSize = true;
            this.m_labelYtm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelYtm.Location = new System.Drawing.Point(236, 23);
            this.m_labelYtm.Name = "m_labelYtm";
            this.m_labelYtm.Size = new System.Drawing.Size(40, 13);
            this.m_labelYtm.TabIndex = 57;
            this.m_labelYtm.Text = "YTM : ";
            this.m_labelYtm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelReqYld
            // 
            this.m_labelReqYld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelReqYld.AutoSize = true;
            this.m_labelReqYld.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelReqYld.Location = new System.Drawing.Point(236, 79);
            this.m_labelReqYld.Name = "m_labelReqYld";
            this.m_labelReqYld.Size = new System.Drawing.Size(70, 13);
            this.m_labelReqYld.TabIndex = 55;
            this.m_labelReqYld.Text = "Reinv-Int : ";
            this.m_labelReqYld.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_labelReqYld.Visible = false;
            // 
            // m_TPTextBoxReqYld
            // 
            this.m_TPTextBoxReqYld.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPTextBoxReqYld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxReqYld.Enabled = false;
            this.m_TPTextBoxReqYld.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxReqYld.Location = new System.Drawing.Point(312, 80);
            this.m_TPTextBoxReqYld.MaxLength = 9;
            this.m_TPTextBoxReqYld.Name = "m_TPTextBoxReqYld";
            this.m_TPTextBoxReqYld.Size = new System.Drawing.Size(76, 21);
            this.m_TPTextBoxReqYld.TabIndex = 9;
            this.m_TPTextBoxReqYld.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxReqYld.Visible = false;
            this.m_TPTextBoxReqYld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxReqYld_KeyPress);
            // 
            // m_CheckBoxYTM
            // 
            this.m_CheckBoxYTM.AutoSize = true;
            this.m_CheckBoxYTM.Checked = true;
            this.m_CheckBoxYTM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxYTM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CheckBoxYTM.Location = new System.Drawing.Point(428, 47);
            this.m_CheckBoxYTM.Name = "m_CheckBoxYTM";
            this.m_CheckBoxYTM.Size = new System.Drawing.Size(63, 17);
            this.m_CheckBoxYTM.TabIndex = 10;
            this.m_CheckBoxYTM.Text = "@ YTM";
            this.m_CheckBoxYTM.UseVisualStyleBackColor = true;
            this.m_CheckBoxYTM.Visible = false;
            this.m_CheckBoxYTM.CheckedChanged += new System.EventHandler(this.m_CheckBoxYTM_CheckedChanged);
            // 
            // m_TPDateTimePickerRedeemDate
            // 
            this.m_TPDateTimePickerRedeemDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerRedeemDate.CustomFormat = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
            this.m_TPDateTimePickerRedeemDate.Enabled = false;
            this.m_TPDateTimePickerRedeemDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerRedeemDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerRedeemDate.Location = new System.Drawing.Point(112, 74);
            this.m_TPDateTimePickerRedeemDate.Name = "m_TPDateTimePickerRedeemDate";
            this.m_TPDateTimePickerRedeemDate.Size = new System.Drawing.Size(94, 21);
            this.m_TPDateTimePickerRedeemDate.TabIndex = 7;
            this.m_TPDateTimePickerRedeemDate.Value = new System.DateTime(2010, 8, 3, 0, 0, 0, 0);
            // 
            // m_labelRedeemDate
            // 
            this.m_labelRedeemDate.AutoSize = true;
            this.m_labelRedeemDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelRedeemDate.Location = new System.Drawing.Point(6, 78);
            this.m_labelRedeemDate.Name = "m_labelRedeemDate";
            this.m_labelRedeemDate.Size = new System.Drawing.Size(95, 13);
            this.m_labelRedeemDate.TabIndex = 51;
            this.m_labelRedeemDate.Text = "Maturity Date : ";
            this.m_labelRedeemDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPTextBoxRedemptionValue
            // 
            this.m_TPTextBoxRedemptionValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPTextBoxRedemptionValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxRedemptionValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxRedemptionValue.Location = new System.Drawing.Point(312, 80);
            this.m_TPTextBoxRedemptionValue.MaxLength = 9;
            this.m_TPTextBoxRedemptionValue.Name = "m_TPTextBoxRedemptionValue";
            this.m_TPTextBoxRedemptionValue.Size = new System.Drawing.Size(76, 21);
            this.m_TPTextBoxRedemptionValue.TabIndex = 5;
            this.m_TPTextBoxRedemptionValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxRedemptionValue.Visible = false;
            this.m_TPTextBoxRedemptionValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxRedemptionValue_KeyPress);
            // 
            // m_labelRedemptionValue
            // 
            this.m_labelRedemptionValue.AutoSize = true;
            this.m_labelRedemptionValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelRedemptionValue.Location = new System.Drawing.Point(237, 69);
            this.m_labelRedemptionValue.Name = "m_labelRedemptionValue";
            this.m_labelRedemptionValue.Size = new System.Drawing.Size(69, 13);
            this.m_labelRedemptionValue.TabIndex = 49;
            this.m_labelRedemptionValue.Text = "Redem @ : ";
            this.m_labelRedemptionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_labelRedemptionValue.Visible = false;
            // 
            // m_TPTextBoxLTP
            // 
            this.m_TPTextBoxLTP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPTextBoxLTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxLTP.Enabled = false;
            this.m_TPTextBoxLTP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxLTP.Location = new System.Drawing.Point(109, 18);
            this.m_TPTextBoxLTP.MaxLength = 9;
            this.m_TPTextBoxLTP.Name = "m_TPTextBoxLTP";
            this.m_TPTextBoxLTP.Size = new System.Drawing.Size(95, 21);
            this.m_TPTextBoxLTP.TabIndex = 1;
            this.m_TPTextBoxLTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxLTP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxLTP_KeyPress);
            // 
            // m_labelLTP
            // 
            this.m_labelLTP.AutoSize = true;
            this.m_labelLTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelLTP.Location = new System.Drawing.Point(6, 23);
            this.m_labelLTP.Name = "m_labelLTP";
            this.m_labelLTP.Size = new System.Drawing.Size(44, 13);
            this.m_labelLTP.TabIndex = 47;
            this.m_labelLTP.Text = "Price : ";
            this.m_labelLTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPComboBoxDayConvention
            // 
            this.m_TPComboBoxDayConvention.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPComboBoxDayConvention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxDayConvention.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxDayConvention.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxDayConvention.FormattingEnabled = true;
            this.m_TPComboBoxDayConvention.Location = new System.Drawing.Point(337, 45);
            this.m_TPComboBoxDayConvention.Name = "m_TPComboBoxDayConvention";
            this.m_TPComboBoxDayConvention.Size = new System.Drawing.Size(76, 21);
            this.m_TPComboBoxDayConvention.TabIndex = 6;
            // 
            // m_labelDayConvention
            // 
            this.m_labelDayConvention.AutoSize = true;
            this.m_labelDayConvention.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelDayConvention.Location = new System.Drawing.Point(236, 49);
            this.m_labelDayConvention.Name = "m_labelDayConvention";
            this.m_labelDayConvention.Size = new System.Drawing.Size(105, 13);
            this.m_labelDayConvention.TabIndex = 45;
            this.m_labelDayConvention.Text = "Day Convention : ";
            this.m_labelDayConvention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPTextBoxFaceValue
            // 
            this.m_TPTextBoxFaceValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPTextBoxFaceValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFaceValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFaceValue.Location = new System.Drawing.Point(489, 18);
            this.m_TPTextBoxFaceValue.MaxLength = 15;
            this.m_TPTextBoxFaceValue.Name = "m_TPTextBoxFaceValue";
            this.m_TPTextBoxFaceValue.Size = new System.Drawing.Size(77, 21);
            this.m_TPTextBoxFaceValue.TabIndex = 3;
            this.m_TPTextBoxFaceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxFaceValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TPTextBoxFaceValue_KeyPress);
            // 
            // m_labelFaceValue
            // 
            this.m_labelFaceValue.AutoSize = true;
            this.m_labelFaceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelFaceValue.Location = new System.Drawing.Point(391, 23);
            this.m_labelFaceValue.Name = "m_labelFaceValue";
            this.m_labelFaceValue.Size = new System.Drawing.Size(76, 13);
            this.m_labelFaceValue.TabIndex = 43;
            this.m_labelFaceValue.Text = "Face Value : ";
            this.m_labelFaceValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPDateTimePickerSettDate
            // 
            this.m_TPDateTimePickerSettDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerSettDate.CustomFormat = TERMINAL_BOND_CALC_DATE_COL_FORMAT;
            this.m_TPDateTimePickerSettDate.Enabled = false;
            this.m_TPDateTimePickerSettDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerSettDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerSettDate.Location = new System.Drawing.Point(111, 45);
            this.m_TPDateTimePickerSettDate.Name = "m_TPDateTimePickerSettDate";
            this.m_TPDateTimePickerSettDate.Size = new System.Drawing.Size(95, 21);
            this.m_TPDateTimePickerSettDate.TabIndex = 4;
            this.m_TPDateTimePickerSettDate.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_labelSettlementDate
            // 
            this.m_labelSettlementDate.AutoSize = true;
            this.m_labelSettlementDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelSettlementDate.Location = new System.Drawing.Point(6, 48);
            this.m_labelSettlementDate.Name = "m_labelSettlementDate";
            this.m_labelSettlementDate.Size = new System.Drawing.Size(110, 13);
            this.m_labelSettlementDate.TabIndex = 9;
            this.m_labelSettlementDate.Text = "Settlement Date : ";
            this.m_labelSettlementDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 209);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(692, 315);
            this.m_PanelGridView.TabIndex = 8;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.AllowUserToOrderColumns = true;
            this.m_dgvGridView.AllowUserToResizeRows = false;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(692, 315);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseUp);
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_RowEnter);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragDrop);
            this.m_dgvGridView.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.m_dgvGridView_RowStateChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemDelete,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 246);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemDelete
            // 
            this.m_ToolStripMenuItemDelete.Enabled = false;
            this.m_ToolStripMenuItemDelete.Name = "m_ToolStripMenuItemDelete";
            this.m_ToolStripMenuItemDelete.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemDelete.Text = "Delete";
            this.m_ToolStripMenuItemDelete.Click += new System.EventHandler(this.m_ToolStripMenuItemDelete_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnSearch.Location = new System.Drawing.Point(591, 23);
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.Size = new System.Drawing.Size(89, 25);
            this.m_btnSearch.TabIndex = 92;
            this.m_btnSearch.Text = "SEARCH";
            this.m_btnSearch.UseVisualStyleBackColor = true;
            this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // CFrmBondCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 524);
            this.Controls.Add(this.m_PanelGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.Name = "CFrmBondCalculator";
            this.Text = "Bond Sensitivity Analysis";
            this.Load += new System.EventHandler(this.CFrmBondCalculator_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmBondCalculator_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmBondCalculator_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmBondCalculator_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBondCalculator_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_GroupBoxFixed.ResumeLayout(false);
            this.m_GroupBoxFixed.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
