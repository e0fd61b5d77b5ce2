/*
 * Builds the visual settings dialog. It creates every control, sets its position, size and style,
 * and nests the controls in five top-level group boxes stacked downward (font, colours, column
 * header, label settings, misc) with OK and Cancel below. It also wires clicks, Load, KeyDown and
 * FormClosing to handlers in the other part of this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmUIVisualSettings : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Called with disposing true from Dispose(). Only in that case is the components container
        /// released, along with the tooltip created with it, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the form and each group box while controls are added, and resumed
        /// once at the end. The hidden m_groupboxFontSetting is added first to m_GroupBoxFont at
        /// the same size, so when Load shows it, it covers the font button and its caption.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmUIVisualSettings));
            this.m_GroupBoxFont = new System.Windows.Forms.GroupBox();
            this.m_groupboxFontSetting = new System.Windows.Forms.GroupBox();
            this.m_DomainUpDownFontSize = new FennoRel.CTickerPlantDomainUpDown();
            this.m_ComboFontName = new FennoRel.CTickerPlantComboBox();
            this.m_CheckBoxBold = new FennoRel.CTickerPlantCheckBox();
            this.m_LabelFontSetting = new FennoRel.CTickerPlantLabel();
            this.m_BtnFont = new FennoRel.CTickerPlantButton();
            this.m_LabelFont = new System.Windows.Forms.Label();
            this.m_GroupBoxColors = new System.Windows.Forms.GroupBox();
            this.m_BtnOddRow = new FennoRel.CTickerPlantButton();
            this.m_BtnDownTick = new FennoRel.CTickerPlantButton();
            this.m_BtnForeColor = new FennoRel.CTickerPlantButton();
            this.m_BtnEvenRow = new FennoRel.CTickerPlantButton();
            this.m_BtnUptick = new FennoRel.CTickerPlantButton();
            this.m_BtnGridColor = new FennoRel.CTickerPlantButton();
            this.m_LabelOddRow = new System.Windows.Forms.Label();
            this.m_LabelDownTick = new System.Windows.Forms.Label();
            this.m_LabelForeColor = new System.Windows.Forms.Label();
            this.m_LabelEvenRow = new System.Windows.Forms.Label();
            this.m_LabelUptick = new System.Windows.Forms.Label();
            this.m_LabelGridColor = new System.Windows.Forms.Label();
            this.m_GroupBoxMisc = new System.Windows.Forms.GroupBox();
            this.m_ChkBoxAllowSort = new FennoRel.CTickerPlantCheckBox();
            this.m_ChkBoxShowGrid = new FennoRel.CTickerPlantCheckBox();
            this.m_ChkBoxSave = new FennoRel.CTickerPlantCheckBox();
            this.m_ToolTipVisualSettings = new System.Windows.Forms.ToolTip(this.components);
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOK = new FennoRel.CTickerPlantButton();
            this.m_LabelGroupBox = new System.Windows.Forms.GroupBox();
            this.m_BtnLblForeColor = new System.Windows.Forms.Button();
            this.m_LblForeColor = new System.Windows.Forms.Label();
            this.m_BtnLblBackColor = new System.Windows.Forms.Button();
            this.m_LabelBackColor = new System.Windows.Forms.Label();
            this.m_ButtonLabelFont = new System.Windows.Forms.Button();
            this.m_LabelFontLbl = new System.Windows.Forms.Label();
            this.m_GrpBoxColumnHeader = new System.Windows.Forms.GroupBox();
            this.m_BtnColForeHeader = new System.Windows.Forms.Button();
            this.m_LblColHeaderForeColor = new System.Windows.Forms.Label();
            this.m_BtnColBackColor = new System.Windows.Forms.Button();
            this.m_LblColumnHeaderBackColor = new System.Windows.Forms.Label();
            this.m_GroupBoxFont.SuspendLayout();
            this.m_groupboxFontSetting.SuspendLayout();
            this.m_GroupBoxColors.SuspendLayout();
            this.m_GroupBoxMisc.SuspendLayout();
            this.m_LabelGroupBox.SuspendLayout();
            this.m_GrpBoxColumnHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxFont
            // 
            this.m_GroupBoxFont.Controls.Add(this.m_groupboxFontSetting);
            this.m_GroupBoxFont.Controls.Add(this.m_BtnFont);
            this.m_GroupBoxFont.Controls.Add(this.m_LabelFont);
            this.m_GroupBoxFont.Location = new System.Drawing.Point(1, 1);
            this.m_GroupBoxFont.Name = "m_GroupBoxFont";
            this.m_GroupBoxFont.Size = new System.Drawing.Size(270, 47);
            this.m_GroupBoxFont.TabIndex = 0;
            this.m_GroupBoxFont.TabStop = false;
            this.m_GroupBoxFont.Text = " Font ";
            // 
            // m_groupboxFontSetting
            // 
            this.m_groupboxFontSetting.Controls.Add(this.m_DomainUpDownFontSize);
            this.m_groupboxFontSetting.Controls.Add(this.m_ComboFontName);
            this.m_groupboxFontSetting.Controls.Add(this.m_CheckBoxBold);
            this.m_groupboxFontSetting.Controls.Add(this.m_LabelFontSetting);
            this.m_groupboxFontSetting.Location = new System.Drawing.Point(1, 0);
            this.m_groupboxFontSetting.Name = "m_groupboxFontSetting";
            this.m_groupboxFontSetting.Size = new System.Drawing.Size(270, 47);
            this.m_groupboxFontSetting.TabIndex = 11;
            this.m_groupboxFontSetting.TabStop = false;
            this.m_groupboxFontSetting.Text = "Font";
            this.m_groupboxFontSetting.Visible = false;
            // 
            // m_DomainUpDownFontSize
            // 
            this.m_DomainUpDownFontSize.BackColor = System.Drawing.SystemColors.Window;
            this.m_DomainUpDownFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_DomainUpDownFontSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.m_DomainUpDownFontSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DomainUpDownFontSize.Location = new System.Drawing.Point(147, 16);
            this.m_DomainUpDownFontSize.Name = "m_DomainUpDownFontSize";
            this.m_DomainUpDownFontSize.ReadOnly = true;
            this.m_DomainUpDownFontSize.Size = new System.Drawing.Size(42, 20);
            this.m_DomainUpDownFontSize.TabIndex = 15;
            this.m_DomainUpDownFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_ComboFontName
            // 
            this.m_ComboFontName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboFontName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboFontName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboFontName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboFontName.FormattingEnabled = true;
            this.m_ComboFontName.Location = new System.Drawing.Point(41, 16);
            this.m_ComboFontName.Name = "m_ComboFontName";
            this.m_ComboFontName.Size = new System.Drawing.Size(95, 21);
            this.m_ComboFontName.TabIndex = 12;
            // 
            // m_CheckBoxBold
            // 
            this.m_CheckBoxBold.AutoSize = true;
            this.m_CheckBoxBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckBoxBold.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_CheckBoxBold.Location = new System.Drawing.Point(205, 18);
            this.m_CheckBoxBold.Name = "m_CheckBoxBold";
            this.m_CheckBoxBold.Size = new System.Drawing.Size(47, 17);
            this.m_CheckBoxBold.TabIndex = 11;
            this.m_CheckBoxBold.Text = "Bold";
            this.m_CheckBoxBold.UseVisualStyleBackColor = true;
            // 
            // m_LabelFontSetting
            // 
            this.m_LabelFontSetting.AutoSize = true;
            this.m_LabelFontSetting.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFontSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFontSetting.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFontSetting.Location = new System.Drawing.Point(9, 20);
            this.m_LabelFontSetting.Name = "m_LabelFontSetting";
            this.m_LabelFontSetting.Size = new System.Drawing.Size(29, 13);
            this.m_LabelFontSetting.TabIndex = 9;
            this.m_LabelFontSetting.Text = "Font";
            // 
            // m_BtnFont
            // 
            this.m_BtnFont.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnFont.Location = new System.Drawing.Point(55, 14);
            this.m_BtnFont.Name = "m_BtnFont";
            this.m_BtnFont.Size = new System.Drawing.Size(206, 25);
            this.m_BtnFont.TabIndex = 1;
            this.m_BtnFont.UseVisualStyleBackColor = true;
            this.m_BtnFont.Click += new System.EventHandler(this.m_BtnFont_Click);
            // 
            // m_LabelFont
            // 
            this.m_LabelFont.AutoSize = true;
            this.m_LabelFont.Location = new System.Drawing.Point(8, 20);
            this.m_LabelFont.Name = "m_LabelFont";
            this.m_LabelFont.Size = new System.Drawing.Size(34, 13);
            this.m_LabelFont.TabIndex = 0;
            this.m_LabelFont.Text = "Font :";
            this.m_LabelFont.Click += new System.EventHandler(this.m_LabelFont_Click);
            // 
            // m_GroupBoxColors
            // 
            this.m_GroupBoxColors.Controls.Add(this.m_BtnOddRow);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnDownTick);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnForeColor);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnEvenRow);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnUptick);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnGridColor);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelOddRow);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelDownTick);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelForeColor);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelEvenRow);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelUptick);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelGridColor);
            this.m_GroupBoxColors.Location = new System.Drawing.Point(1, 49);
            this.m_GroupBoxColors.Name = "m_GroupBoxColors";
            this.m_GroupBoxColors.Size = new System.Drawing.Size(270, 107);
            this.m_GroupBoxColors.TabIndex = 1;
            this.m_GroupBoxColors.TabStop = false;
            this.m_GroupBoxColors.Text = " Colors ";
            // 
            // m_BtnOddRow
            // 
            this.m_BtnOddRow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOddRow.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOddRow.Location = new System.Drawing.Point(210, 77);
            this.m_BtnOddRow.Name = "m_BtnOddRow";
            this.m_BtnOddRow.Size = new System.Drawing.Size(51, 25);
            this.m_BtnOddRow.TabIndex = 25;
            this.m_BtnOddRow.UseVisualStyleBackColor = false;
            this.m_BtnOddRow.Click += new System.EventHandler(this.m_BtnOddRow_Click);
            // 
            // m_BtnDownTick
            // 
            this.m_BtnDownTick.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDownTick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnDownTick.Enabled = false;
            this.m_BtnDownTick.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDownTick.Location = new System.Drawing.Point(210, 46);
            this.m_BtnDownTick.Name = "m_BtnDownTick";
            this.m_BtnDownTick.Size = new System.Drawing.Size(51, 25);
            this.m_BtnDownTick.TabIndex = 24;
            this.m_BtnDownTick.UseVisualStyleBackColor = false;
            this.m_BtnDownTick.Click += new System.EventHandler(this.m_BtnDownTick_Click);
            // 
            // m_BtnForeColor
            // 
            this.m_BtnForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnForeColor.Location = new System.Drawing.Point(210, 15);
            this.m_BtnForeColor.Name = "m_BtnForeColor";
            this.m_BtnForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnForeColor.TabIndex = 23;
            this.m_BtnForeColor.UseVisualStyleBackColor = false;
            this.m_BtnForeColor.Click += new System.EventHandler(this.m_BtnForeColor_Click);
            // 
            // m_BtnEvenRow
            // 
            this.m_BtnEvenRow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnEvenRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnEvenRow.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnEvenRow.Location = new System.Drawing.Point(78, 77);
            this.m_BtnEvenRow.Name = "m_BtnEvenRow";
            this.m_BtnEvenRow.Size = new System.Drawing.Size(51, 25);
            this.m_BtnEvenRow.TabIndex = 20;
            this.m_BtnEvenRow.UseVisualStyleBackColor = false;
            this.m_BtnEvenRow.Click += new System.EventHandler(this.m_BtnEvenRow_Click);
            // 
            // m_BtnUptick
            // 
            this.m_BtnUptick.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnUptick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnUptick.Enabled = false;
            this.m_BtnUptick.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnUptick.Location = new System.Drawing.Point(78, 46);
            this.m_BtnUptick.Name = "m_BtnUptick";
            this.m_BtnUptick.Size = new System.Drawing.Size(51, 25);
            this.m_BtnUptick.TabIndex = 19;
            this.m_BtnUptick.UseVisualStyleBackColor = false;
            this.m_BtnUptick.Click += new System.EventHandler(this.m_BtnUptick_Click);
            // 
            // m_BtnGridColor
            // 
            this.m_BtnGridColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnGridColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnGridColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnGridColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnGridColor.Location = new System.Drawing.Point(78, 15);
            this.m_BtnGridColor.Name = "m_BtnGridColor";
            this.m_BtnGridColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnGridColor.TabIndex = 18;
            this.m_BtnGridColor.UseVisualStyleBackColor = false;
            this.m_BtnGridColor.Click += new System.EventHandler(this.m_BtnGridColor_Click);
            // 
            // m_LabelOddRow
            // 
            this.m_LabelOddRow.AutoSize = true;
            this.m_LabelOddRow.Location = new System.Drawing.Point(135, 83);
            this.m_LabelOddRow.Name = "m_LabelOddRow";
            this.m_LabelOddRow.Size = new System.Drawing.Size(63, 13);
            this.m_LabelOddRow.TabIndex = 12;
            this.m_LabelOddRow.Text = "Even Row :";
            // 
            // m_LabelDownTick
            // 
            this.m_LabelDownTick.AutoSize = true;
            this.m_LabelDownTick.Location = new System.Drawing.Point(135, 52);
            this.m_LabelDownTick.Name = "m_LabelDownTick";
            this.m_LabelDownTick.Size = new System.Drawing.Size(65, 13);
            this.m_LabelDownTick.TabIndex = 11;
            this.m_LabelDownTick.Text = "Down Tick :";
            // 
            // m_LabelForeColor
            // 
            this.m_LabelForeColor.AutoSize = true;
            this.m_LabelForeColor.Location = new System.Drawing.Point(135, 21);
            this.m_LabelForeColor.Name = "m_LabelForeColor";
            this.m_LabelForeColor.Size = new System.Drawing.Size(61, 13);
            this.m_LabelForeColor.TabIndex = 10;
            this.m_LabelForeColor.Text = "Fore Color :";
            // 
            // m_LabelEvenRow
            // 
            this.m_LabelEvenRow.AutoSize = true;
            this.m_LabelEvenRow.Location = new System.Drawing.Point(8, 83);
            this.m_LabelEvenRow.Name = "m_LabelEvenRow";
            this.m_LabelEvenRow.Size = new System.Drawing.Size(58, 13);
            this.m_LabelEvenRow.TabIndex = 2;
            this.m_LabelEvenRow.Text = "Odd Row :";
            this.m_LabelEvenRow.Click += new System.EventHandler(this.m_LabelEvenRow_Click);
            // 
            // m_LabelUptick
            // 
            this.m_LabelUptick.AutoSize = true;
            this.m_LabelUptick.Location = new System.Drawing.Point(8, 52);
            this.m_LabelUptick.Name = "m_LabelUptick";
            this.m_LabelUptick.Size = new System.Drawing.Size(51, 13);
            this.m_LabelUptick.TabIndex = 1;
            this.m_LabelUptick.Text = "Up Tick :";
            // 
            // m_LabelGridColor
            // 
            this.m_LabelGridColor.AutoSize = true;
            this.m_LabelGridColor.Location = new System.Drawing.Point(8, 21);
            this.m_LabelGridColor.Name = "m_LabelGridColor";
            this.m_LabelGridColor.Size = new System.Drawing.Size(56, 13);
            this.m_LabelGridColor.TabIndex = 0;
            this.m_LabelGridColor.Text = "Grid Color:";
            this.m_LabelGridColor.Click += new System.EventHandler(this.m_LabelGridColor_Click);
            // 
            // m_GroupBoxMisc
            // 
            this.m_GroupBoxMisc.Controls.Add(this.m_ChkBoxAllowSort);
            this.m_GroupBoxMisc.Controls.Add(this.m_ChkBoxShowGrid);
            this.m_GroupBoxMisc.Controls.Add(this.m_ChkBoxSave);
            this.m_GroupBoxMisc.Location = new System.Drawing.Point(3, 289);
            this.m_GroupBoxMisc.Name = "m_GroupBoxMisc";
            this.m_GroupBoxMisc.Size = new System.Drawing.Size(270, 39);
            this.m_GroupBoxMisc.TabIndex = 2;
            this.m_GroupBoxMisc.TabStop = false;
            this.m_GroupBoxMisc.Text = " Misc  ";
            // 
            // m_ChkBoxAllowSort
            // 
            this.m_ChkBoxAllowSort.AutoSize = true;
            this.m_ChkBoxAllowSort.Enabled = false;
            this.m_ChkBoxAllowSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxAllowSort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxAllowSort.Location = new System.Drawing.Point(11, 65);
            this.m_ChkBoxAllowSort.Name = "m_ChkBoxAllowSort";
            this.m_ChkBoxAllowSort.Size = new System.Drawing.Size(70, 17);
            this.m_ChkBoxAllowSort.TabIndex = 8;
            this.m_ChkBoxAllowSort.Text = "Allow Sort";
            this.m_ChkBoxAllowSort.UseVisualStyleBackColor = true;
            // 
            // m_ChkBoxShowGrid
            // 
            this.m_ChkBoxShowGrid.AutoSize = true;
            this.m_ChkBoxShowGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxShowGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxShowGrid.Location = new System.Drawing.Point(16, 15);
            this.m_ChkBoxShowGrid.Name = "m_ChkBoxShowGrid";
            this.m_ChkBoxShowGrid.Size = new System.Drawing.Size(72, 17);
            this.m_ChkBoxShowGrid.TabIndex = 6;
            this.m_ChkBoxShowGrid.Text = "Show Grid";
            this.m_ChkBoxShowGrid.UseVisualStyleBackColor = true;
            this.m_ChkBoxShowGrid.CheckedChanged += new System.EventHandler(this.m_ChkBoxShowGrid_CheckedChanged);
            // 
            // m_ChkBoxSave
            // 
            this.m_ChkBoxSave.AutoSize = true;
            this.m_ChkBoxSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxSave.Location = new System.Drawing.Point(192, 15);
            this.m_ChkBoxSave.Name = "m_ChkBoxSave";
            this.m_ChkBoxSave.Size = new System.Drawing.Size(48, 17);
            this.m_ChkBoxSave.TabIndex = 7;
            this.m_ChkBoxSave.Text = "Save";
            this.m_ChkBoxSave.UseVisualStyleBackColor = true;
            this.m_ChkBoxSave.Visible = false;
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(187, 335);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 10;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnCancel, "Cancel");
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOK
            // 
            this.m_BtnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOK.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOK.Location = new System.Drawing.Point(12, 335);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOK.TabIndex = 9;
            this.m_BtnOK.Text = "&OK";
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnOK, "OK");
            this.m_BtnOK.UseVisualStyleBackColor = true;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // m_LabelGroupBox
            // 
            this.m_LabelGroupBox.Controls.Add(this.m_BtnLblForeColor);
            this.m_LabelGroupBox.Controls.Add(this.m_LblForeColor);
            this.m_LabelGroupBox.Controls.Add(this.m_BtnLblBackColor);
            this.m_LabelGroupBox.Controls.Add(this.m_LabelBackColor);
            this.m_LabelGroupBox.Controls.Add(this.m_ButtonLabelFont);
            this.m_LabelGroupBox.Controls.Add(this.m_LabelFontLbl);
            this.m_LabelGroupBox.Location = new System.Drawing.Point(3, 209);
            this.m_LabelGroupBox.Name = "m_LabelGroupBox";
            this.m_LabelGroupBox.Size = new System.Drawing.Size(267, 74);
            this.m_LabelGroupBox.TabIndex = 12;
            this.m_LabelGroupBox.TabStop = false;
            this.m_LabelGroupBox.Text = "Label Settings";
            // 
            // m_BtnLblForeColor
            // 
            this.m_BtnLblForeColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_BtnLblForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblForeColor.Location = new System.Drawing.Point(210, 43);
            this.m_BtnLblForeColor.Name = "m_BtnLblForeColor";
            this.m_BtnLblForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblForeColor.TabIndex = 5;
            this.m_BtnLblForeColor.UseVisualStyleBackColor = false;
            this.m_BtnLblForeColor.Click += new System.EventHandler(this.m_BtnLblForeColor_Click);
            // 
            // m_LblForeColor
            // 
            this.m_LblForeColor.AutoSize = true;
            this.m_LblForeColor.Location = new System.Drawing.Point(139, 49);
            this.m_LblForeColor.Name = "m_LblForeColor";
            this.m_LblForeColor.Size = new System.Drawing.Size(55, 13);
            this.m_LblForeColor.TabIndex = 4;
            this.m_LblForeColor.Text = "ForeColor:";
            // 
            // m_BtnLblBackColor
            // 
            this.m_BtnLblBackColor.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_BtnLblBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor.Location = new System.Drawing.Point(78, 43);
            this.m_BtnLblBackColor.Name = "m_BtnLblBackColor";
            this.m_BtnLblBackColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor.TabIndex = 3;
            this.m_BtnLblBackColor.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor.Click += new System.EventHandler(this.m_BtnLblBackColor_Click);
            // 
            // m_LabelBackColor
            // 
            this.m_LabelBackColor.AutoSize = true;
            this.m_LabelBackColor.Location = new System.Drawing.Point(7, 49);
            this.m_LabelBackColor.Name = "m_LabelBackColor";
            this.m_LabelBackColor.Size = new System.Drawing.Size(59, 13);
            this.m_LabelBackColor.TabIndex = 2;
            this.m_LabelBackColor.Text = "BackColor:";
            // 
            // m_ButtonLabelFont
            // 
            this.m_ButtonLabelFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonLabelFont.Location = new System.Drawing.Point(48, 15);
            this.m_ButtonLabelFont.Name = "m_ButtonLabelFont";
            this.m_ButtonLabelFont.Size = new System.Drawing.Size(211, 25);
            this.m_ButtonLabelFont.TabIndex = 1;
            this.m_ButtonLabelFont.UseVisualStyleBackColor = true;
            this.m_ButtonLabelFont.Click += new System.EventHandler(this.m_ButtonLabelFont_Click);
            // 
            // m_LabelFontLbl
            // 
            this.m_LabelFontLbl.AutoSize = true;
            this.m_LabelFontLbl.Location = new System.Drawing.Point(8, 21);
            this.m_LabelFontLbl.Name = "m_LabelFontLbl";
            this.m_LabelFontLbl.Size = new System.Drawing.Size(34, 13);
            this.m_LabelFontLbl.TabIndex = 0;
            this.m_LabelFontLbl.Text = "Font :";
            // 
            // m_GrpBoxColumnHeader
            // 
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColForeHeader);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_LblColHeaderForeColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColBackColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_LblColumnHeaderBackColor);
            this.m_GrpBoxColumnHeader.Location = new System.Drawing.Point(3, 157);
            this.m_GrpBoxColumnHeader.Name = "m_GrpBoxColumnHeader";
            this.m_GrpBoxColumnHeader.Size = new System.Drawing.Size(269, 52);
            this.m_GrpBoxColumnHeader.TabIndex = 12;
            this.m_GrpBoxColumnHeader.TabStop = false;
            this.m_GrpBoxColumnHeader.Text = "Column Header";
            // 
            // m_BtnColForeHeader
            // 
            this.m_BtnColForeHeader.Location = new System.Drawing.Point(209, 19);
            this.m_BtnColForeHeader.Name = "m_BtnColForeHeader";
            this.m_BtnColForeHeader.Size = new System.Drawing.Size(51, 23);
            this.m_BtnColForeHeader.TabIndex = 3;
            this.m_BtnColForeHeader.UseVisualStyleBackColor = true;
            this.m_BtnColForeHeader.Click += new System.EventHandler(this.m_BtnColForeHeader_Click);
            // 
            // m_LblColHeaderForeColor
            // 
            this.m_LblColHeaderForeColor.AutoSize = true;
            this.m_LblColHeaderForeColor.Location = new System.Drawing.Point(134, 24);
            this.m_LblColHeaderForeColor.Name = "m_LblColHeaderForeColor";
            this.m_LblColHeaderForeColor.Size = new System.Drawing.Size(58, 13);
            this.m_LblColHeaderForeColor.TabIndex = 2;
            this.m_LblColHeaderForeColor.Text = "ForeColor :";
            // 
            // m_BtnColBackColor
            // 
            this.m_BtnColBackColor.Location = new System.Drawing.Point(77, 19);
            this.m_BtnColBackColor.Name = "m_BtnColBackColor";
            this.m_BtnColBackColor.Size = new System.Drawing.Size(51, 23);
            this.m_BtnColBackColor.TabIndex = 1;
            this.m_BtnColBackColor.UseVisualStyleBackColor = true;
            this.m_BtnColBackColor.Click += new System.EventHandler(this.m_BtnColBackColor_Click);
            // 
            // m_LblColumnHeaderBackColor
            // 
            this.m_LblColumnHeaderBackColor.AutoSize = true;
            this.m_LblColumnHeaderBackColor.Location = new System.Drawing.Point(6, 24);
            this.m_LblColumnHeaderBackColor.Name = "m_LblColumnHeaderBackColor";
            this.m_LblColumnHeaderBackColor.Size = new System.Drawing.Size(62, 13);
            this.m_LblColumnHeaderBackColor.TabIndex = 0;
            this.m_LblColumnHeaderBackColor.Text = "BackColor :";
            // 
            // CFrmUIVisualSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 362);
            this.Controls.Add(this.m_GrpBoxColumnHeader);
            this.Controls.Add(this.m_LabelGroupBox);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOK);
            this.Controls.Add(this.m_GroupBoxMisc);
            this.Controls.Add(this.m_GroupBoxColors);
            this.Controls.Add(this.m_GroupBoxFont);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmUIVisualSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visual Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFormVisualSettings1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmVisualSettings_KeyDown);
            this.Load += new System.EventHandler(this.CFormVisualSettings1_Load);
            this.m_GroupBoxFont.ResumeLayout(false);
            this.m_GroupBoxFont.PerformLayout();
            this.m_groupboxFontSetting.ResumeLayout(false);
            this.m_groupboxFontSetting.PerformLayout();
            this.m_GroupBoxColors.ResumeLayout(false);
            this.m_GroupBoxColors.PerformLayout();
            this.m_GroupBoxMisc.ResumeLayout(false);
            this.m_GroupBoxMisc.PerformLayout();
            this.m_LabelGroupBox.ResumeLayout(false);
            this.m_LabelGroupBox.PerformLayout();
            this.m_GrpBoxColumnHeader.ResumeLayout(false);
            this.m_GrpBoxColumnHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        private GroupBox m_GroupBoxFont;
        private Label m_LabelFont;
        private GroupBox m_GroupBoxColors;
        private Label m_LabelEvenRow;
        private Label m_LabelUptick;
        private Label m_LabelGridColor;
        private Label m_LabelOddRow;
        private Label m_LabelDownTick;
        private Label m_LabelForeColor;
        private GroupBox m_GroupBoxMisc;
        private FennoRel.CTickerPlantButton m_BtnFont;
        private FennoRel.CTickerPlantButton m_BtnEvenRow;
        private FennoRel.CTickerPlantButton m_BtnUptick;
        private FennoRel.CTickerPlantButton m_BtnGridColor;
        private FennoRel.CTickerPlantButton m_BtnOddRow;
        private FennoRel.CTickerPlantButton m_BtnDownTick;
        private FennoRel.CTickerPlantButton m_BtnForeColor;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxAllowSort;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxShowGrid;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSave;
        private FennoRel.CTickerPlantButton m_BtnOK;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private ToolTip m_ToolTipVisualSettings;
        private GroupBox m_LabelGroupBox;
        private Label m_LabelFontLbl;
        private Label m_LblForeColor;
        private Button m_BtnLblBackColor;
        private Label m_LabelBackColor;
        private Button m_ButtonLabelFont;
        private Button m_BtnLblForeColor;
        private GroupBox m_groupboxFontSetting;
        private FennoRel.CTickerPlantDomainUpDown m_DomainUpDownFontSize;
        private FennoRel.CTickerPlantComboBox m_ComboFontName;
        private FennoRel.CTickerPlantCheckBox m_CheckBoxBold;
        private FennoRel.CTickerPlantLabel m_LabelFontSetting;
        private GroupBox m_GrpBoxColumnHeader;
        private Label m_LblColumnHeaderBackColor;
        private Button m_BtnColBackColor;
        private Button m_BtnColForeHeader;
        private Label m_LblColHeaderForeColor;
    }
}
