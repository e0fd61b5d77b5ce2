/*
 * Lays out the preferences form's visual and chart tab controls and wires their event handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    /// <summary>
    /// This Class Shows Preferences Dialog, Displays Current Options and Gives Option To change Those Options.
    /// </summary>
    public partial class CFrmPreferences : Form
    {
        /// <summary>
        /// Every control must already be constructed, since this only sets properties on them.
        /// </summary>
        private void InitializeComponentPart4()
        {
            // 
            // m_RadioButtonRightPane
            // 
            this.m_RadioButtonRightPane.TabIndex = 0;
            this.m_RadioButtonRightPane.TabStop = true;
            this.m_RadioButtonRightPane.Text = "Right";
            this.m_RadioButtonRightPane.UseVisualStyleBackColor = true;
            // 
            // m_RadioButtonOff
            // 
            this.m_RadioButtonOff.AutoSize = true;
            this.m_RadioButtonOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioButtonOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioButtonOff.Location = new System.Drawing.Point(20, 51);
            this.m_RadioButtonOff.Name = "m_RadioButtonOff";
            this.m_RadioButtonOff.Size = new System.Drawing.Size(40, 17);
            this.m_RadioButtonOff.TabIndex = 2;
            this.m_RadioButtonOff.Text = "Off";
            this.m_RadioButtonOff.UseVisualStyleBackColor = true;
            // 
            // m_RadioButtonBottomPane
            // 
            this.m_RadioButtonBottomPane.AutoSize = true;
            this.m_RadioButtonBottomPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioButtonBottomPane.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioButtonBottomPane.Location = new System.Drawing.Point(20, 34);
            this.m_RadioButtonBottomPane.Name = "m_RadioButtonBottomPane";
            this.m_RadioButtonBottomPane.Size = new System.Drawing.Size(69, 17);
            this.m_RadioButtonBottomPane.TabIndex = 1;
            this.m_RadioButtonBottomPane.Text = "Bottom ";
            this.m_RadioButtonBottomPane.UseVisualStyleBackColor = true;
            // 
            // m_BtnDefaultNewsSettings
            // 
            this.m_BtnDefaultNewsSettings.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDefaultNewsSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnDefaultNewsSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_BtnDefaultNewsSettings.Location = new System.Drawing.Point(347, 259);
            this.m_BtnDefaultNewsSettings.Name = "m_BtnDefaultNewsSettings";
            this.m_BtnDefaultNewsSettings.Size = new System.Drawing.Size(65, 25);
            this.m_BtnDefaultNewsSettings.TabIndex = 25;
            this.m_BtnDefaultNewsSettings.Text = "Default";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnDefaultNewsSettings, "Restore Defaults");
            this.m_BtnDefaultNewsSettings.UseVisualStyleBackColor = true;
            this.m_BtnDefaultNewsSettings.Click += new System.EventHandler(this.m_BtnDefaultNewsSettings_Click);
            // 
            // m_TabPageVisualSettings
            // 
            this.m_TabPageVisualSettings.Controls.Add(this.m_GrpBoxMKtWatchSymbol);
            this.m_TabPageVisualSettings.Controls.Add(this.m_GrpBoxColumnHeader);
            this.m_TabPageVisualSettings.Controls.Add(this.m_GrpBoxSelection);
            this.m_TabPageVisualSettings.Controls.Add(this.m_grpBoxFont);
            this.m_TabPageVisualSettings.Controls.Add(this.m_grpBoxLabelSettings);
            this.m_TabPageVisualSettings.Controls.Add(this.m_grpBoxColors);
            this.m_TabPageVisualSettings.Controls.Add(this.m_BtnDefault);
            this.m_TabPageVisualSettings.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageVisualSettings.Name = "m_TabPageVisualSettings";
            this.m_TabPageVisualSettings.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageVisualSettings.TabIndex = 6;
            this.m_TabPageVisualSettings.Text = "Visual Settings";
            this.m_TabPageVisualSettings.UseVisualStyleBackColor = true;
            // 
            // m_GrpBoxMKtWatchSymbol
            // 
            this.m_GrpBoxMKtWatchSymbol.Controls.Add(this.m_BtnSymbolColor);
            this.m_GrpBoxMKtWatchSymbol.Controls.Add(this.m_LabelSymbolColor);
            this.m_GrpBoxMKtWatchSymbol.Location = new System.Drawing.Point(280, 214);
            this.m_GrpBoxMKtWatchSymbol.Name = "m_GrpBoxMKtWatchSymbol";
            this.m_GrpBoxMKtWatchSymbol.Size = new System.Drawing.Size(128, 41);
            this.m_GrpBoxMKtWatchSymbol.TabIndex = 45;
            this.m_GrpBoxMKtWatchSymbol.TabStop = false;
            this.m_GrpBoxMKtWatchSymbol.Text = "MarketWatch";
            // 
            // m_BtnSymbolColor
            // 
            this.m_BtnSymbolColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSymbolColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSymbolColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_BtnSymbolColor.Location = new System.Drawing.Point(72, 13);
            this.m_BtnSymbolColor.Name = "m_BtnSymbolColor";
            this.m_BtnSymbolColor.Size = new System.Drawing.Size(50, 25);
            this.m_BtnSymbolColor.TabIndex = 46;
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnSymbolColor, "Symbol/Desc Color in MarketWatch");
            this.m_BtnSymbolColor.UseVisualStyleBackColor = true;
            this.m_BtnSymbolColor.Click += new System.EventHandler(this.m_BtnSymbolColor_Click);
            // 
            // m_LabelSymbolColor
            // 
            this.m_LabelSymbolColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSymbolColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSymbolColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_LabelSymbolColor.Location = new System.Drawing.Point(7, 12);
            this.m_LabelSymbolColor.Name = "m_LabelSymbolColor";
            this.m_LabelSymbolColor.Size = new System.Drawing.Size(63, 26);
            this.m_LabelSymbolColor.TabIndex = 45;
            this.m_LabelSymbolColor.Text = "Symbol ForeColor :";
            // 
            // m_GrpBoxColumnHeader
            // 
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColForeColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColBackColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_LabelColumnForeColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_LabelColumnBackColor);
            this.m_GrpBoxColumnHeader.Location = new System.Drawing.Point(280, 129);
            this.m_GrpBoxColumnHeader.Name = "m_GrpBoxColumnHeader";
            this.m_GrpBoxColumnHeader.Size = new System.Drawing.Size(128, 78);
            this.m_GrpBoxColumnHeader.TabIndex = 15;
            this.m_GrpBoxColumnHeader.TabStop = false;
            this.m_GrpBoxColumnHeader.Text = "ColumnHeader";
            // 
            // m_BtnColForeColor
            // 
            this.m_BtnColForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnColForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnColForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnColForeColor.Location = new System.Drawing.Point(68, 48);
            this.m_BtnColForeColor.Name = "m_BtnColForeColor";
            this.m_BtnColForeColor.Size = new System.Drawing.Size(50, 25);
            this.m_BtnColForeColor.TabIndex = 27;
            this.m_BtnColForeColor.UseVisualStyleBackColor = false;
            this.m_BtnColForeColor.Click += new System.EventHandler(this.m_BtnColForeColor_Click);
            // 
            // m_BtnColBackColor
            // 
            this.m_BtnColBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnColBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnColBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
            this.m_BtnColBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_BtnColBackColor.Location = new System.Drawing.Point(68, 17);
            this.m_BtnColBackColor.Name = "m_BtnColBackColor";
            this.m_BtnColBackColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnColBackColor.TabIndex = 26;
            this.m_BtnColBackColor.UseVisualStyleBackColor = false;
            this.m_BtnColBackColor.Click += new System.EventHandler(this.m_BtnColBackColor_Click);
            // 
            // m_LabelColumnForeColor
            // 
            this.m_LabelColumnForeColor.AutoSize = true;
            this.m_LabelColumnForeColor.Location = new System.Drawing.Point(10, 53);
            this.m_LabelColumnForeColor.Name = "m_LabelColumnForeColor";
            this.m_LabelColumnForeColor.Size = new System.Drawing.Size(61, 13);
            this.m_LabelColumnForeColor.TabIndex = 25;
            this.m_LabelColumnForeColor.Text = "ForeColor :";
            // 
            // m_LabelColumnBackColor
            // 
            this.m_LabelColumnBackColor.AutoSize = true;
            this.m_LabelColumnBackColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelColumnBackColor.Location = new System.Drawing.Point(10, 24);
            this.m_LabelColumnBackColor.Name = "m_LabelColumnBackColor";
            this.m_LabelColumnBackColor.Size = new System.Drawing.Size(61, 13);
            this.m_LabelColumnBackColor.TabIndex = 24;
            this.m_LabelColumnBackColor.Text = "BackColor :";
            // 
            // m_GrpBoxSelection
            // 
            this.m_GrpBoxSelection.Controls.Add(this.m_ChkBoxTransparentSelection);
            this.m_GrpBoxSelection.Controls.Add(this.m_LabelForeColor);
            this.m_GrpBoxSelection.Controls.Add(this.m_BtnSelectionForeColor);
            this.m_GrpBoxSelection.Controls.Add(this.m_BtnSelectionBackColor);
            this.m_GrpBoxSelection.Controls.Add(this.m_LabelBackColor);
            this.m_GrpBoxSelection.Location = new System.Drawing.Point(4, 213);
            this.m_GrpBoxSelection.Name = "m_GrpBoxSelection";
            this.m_GrpBoxSelection.Size = new System.Drawing.Size(270, 70);
            this.m_GrpBoxSelection.TabIndex = 14;
            this.m_GrpBoxSelection.TabStop = false;
            this.m_GrpBoxSelection.Text = "MarketWatch Row Selection";
            // 
            // m_ChkBoxTransparentSelection
            // 
            this.m_ChkBoxTransparentSelection.AutoSize = true;
            this.m_ChkBoxTransparentSelection.Location = new System.Drawing.Point(12, 46);
            this.m_ChkBoxTransparentSelection.Name = "m_ChkBoxTransparentSelection";
            this.m_ChkBoxTransparentSelection.Size = new System.Drawing.Size(85, 17);
            this.m_ChkBoxTransparentSelection.TabIndex = 6;
            this.m_ChkBoxTransparentSelection.Text = "Transparent";
            this.m_ChkBoxTransparentSelection.UseVisualStyleBackColor = true;
            this.m_ChkBoxTransparentSelection.CheckedChanged += new System.EventHandler(this.m_ChkBoxTransparentSelection_CheckedChanged);
            // 
            // m_LabelForeColor
            // 
            this.m_LabelForeColor.AutoSize = true;
            this.m_LabelForeColor.Location = new System.Drawing.Point(140, 22);
            this.m_LabelForeColor.Name = "m_LabelForeColor";
            this.m_LabelForeColor.Size = new System.Drawing.Size(61, 13);
            this.m_LabelForeColor.TabIndex = 5;
            this.m_LabelForeColor.Text = "ForeColor :";
            // 
            // m_BtnSelectionForeColor
            // 
            this.m_BtnSelectionForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectionForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSelectionForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_BtnSelectionForeColor.Location = new System.Drawing.Point(209, 16);
            this.m_BtnSelectionForeColor.Name = "m_BtnSelectionForeColor";
            this.m_BtnSelectionForeColor.Size = new System.Drawing.Size(50, 24);
            this.m_BtnSelectionForeColor.TabIndex = 4;
            this.m_BtnSelectionForeColor.UseVisualStyleBackColor = true;
            this.m_BtnSelectionForeColor.Click += new System.EventHandler(this.m_BtnSelectionForeColor_Click);
            // 
            // m_BtnSelectionBackColor
            // 
            this.m_BtnSelectionBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectionBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSelectionBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_BtnSelectionBackColor.Location = new System.Drawing.Point(78, 16);
            this.m_BtnSelectionBackColor.Name = "m_BtnSelectionBackColor";
            this.m_BtnSelectionBackColor.Size = new System.Drawing.Size(50, 24);
            this.m_BtnSelectionBackColor.TabIndex = 3;
            this.m_BtnSelectionBackColor.UseVisualStyleBackColor = true;
            this.m_BtnSelectionBackColor.Click += new System.EventHandler(this.m_BtnSelectionBackColor_Click);
            // 
            // m_LabelBackColor
            // 
            this.m_LabelBackColor.AutoSize = true;
            this.m_LabelBackColor.Location = new System.Drawing.Point(9, 22);
            this.m_LabelBackColor.Name = "m_LabelBackColor";
            this.m_LabelBackColor.Size = new System.Drawing.Size(61, 13);
            this.m_LabelBackColor.TabIndex = 2;
            this.m_LabelBackColor.Text = "BackColor :";
            // 
            // m_grpBoxFont
            // 
            this.m_grpBoxFont.Controls.Add(this.m_btnFontVS);
            this.m_grpBoxFont.Controls.Add(this.m_lblFontVS);
            this.m_grpBoxFont.Location = new System.Drawing.Point(4, 5);
            this.m_grpBoxFont.Name = "m_grpBoxFont";
            this.m_grpBoxFont.Size = new System.Drawing.Size(405, 46);
            this.m_grpBoxFont.TabIndex = 13;
            this.m_grpBoxFont.TabStop = false;
            this.m_grpBoxFont.Text = "Font";
            // 
            // m_btnFontVS
            // 
            this.m_btnFontVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnFontVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnFontVS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_btnFontVS.Location = new System.Drawing.Point(56, 16);
            this.m_btnFontVS.Name = "m_btnFontVS";
            this.m_btnFontVS.Size = new System.Drawing.Size(206, 24);
            this.m_btnFontVS.TabIndex = 3;
            this.m_btnFontVS.UseVisualStyleBackColor = true;
            this.m_btnFontVS.Click += new System.EventHandler(this.m_btnFontVS_Click);
            // 
            // m_lblFontVS
            // 
            this.m_lblFontVS.AutoSize = true;
            this.m_lblFontVS.Location = new System.Drawing.Point(9, 19);
            this.m_lblFontVS.Name = "m_lblFontVS";
            this.m_lblFontVS.Size = new System.Drawing.Size(36, 13);
            this.m_lblFontVS.TabIndex = 2;
            this.m_lblFontVS.Text = "Font :";
            // 
            // m_grpBoxLabelSettings
            // 
            this.m_grpBoxLabelSettings.Controls.Add(this.m_btnLabelforeColorVS);
            this.m_grpBoxLabelSettings.Controls.Add(this.m_btnLabelBackColorVS);
            this.m_grpBoxLabelSettings.Controls.Add(this.m_lblLabelForeColorVS);
            this.m_grpBoxLabelSettings.Controls.Add(this.m_lblLabelBackColorVS);
            this.m_grpBoxLabelSettings.Controls.Add(this.m_btnLabelfontVS);
            this.m_grpBoxLabelSettings.Controls.Add(this.m_lblLabelFontVS);
            this.m_grpBoxLabelSettings.Location = new System.Drawing.Point(4, 129);
            this.m_grpBoxLabelSettings.Name = "m_grpBoxLabelSettings";
            this.m_grpBoxLabelSettings.Size = new System.Drawing.Size(270, 78);
            this.m_grpBoxLabelSettings.TabIndex = 12;
            this.m_grpBoxLabelSettings.TabStop = false;
            this.m_grpBoxLabelSettings.Text = "Label Settings";
            // 
            // m_btnLabelforeColorVS
            // 
            this.m_btnLabelforeColorVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnLabelforeColorVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnLabelforeColorVS.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnLabelforeColorVS.Location = new System.Drawing.Point(209, 48);
            this.m_btnLabelforeColorVS.Name = "m_btnLabelforeColorVS";
            this.m_btnLabelforeColorVS.Size = new System.Drawing.Size(51, 25);
            this.m_btnLabelforeColorVS.TabIndex = 27;
            this.m_btnLabelforeColorVS.UseVisualStyleBackColor = false;
            this.m_btnLabelforeColorVS.Click += new System.EventHandler(this.m_btnLabelforeColorVS_Click);
            // 
            // m_btnLabelBackColorVS
            // 
            this.m_btnLabelBackColorVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnLabelBackColorVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnLabelBackColorVS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
            this.m_btnLabelBackColorVS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_btnLabelBackColorVS.Location = new System.Drawing.Point(78, 48);
            this.m_btnLabelBackColorVS.Name = "m_btnLabelBackColorVS";
            this.m_btnLabelBackColorVS.Size = new System.Drawing.Size(51, 25);
            this.m_btnLabelBackColorVS.TabIndex = 26;
            this.m_btnLabelBackColorVS.UseVisualStyleBackColor = false;
            this.m_btnLabelBackColorVS.Click += new System.EventHandler(this.m_btnLabelBackColorVS_Click);
            // 
            // m_lblLabelForeColorVS
            // 
            this.m_lblLabelForeColorVS.AutoSize = true;
            this.m_lblLabelForeColorVS.Location = new System.Drawing.Point(140, 54);
            this.m_lblLabelForeColorVS.Name = "m_lblLabelForeColorVS";
            this.m_lblLabelForeColorVS.Size = new System.Drawing.Size(61, 13);
            this.m_lblLabelForeColorVS.TabIndex = 25;
            this.m_lblLabelForeColorVS.Text = "ForeColor :";
            // 
            // m_lblLabelBackColorVS
            // 
            this.m_lblLabelBackColorVS.AutoSize = true;
            this.m_lblLabelBackColorVS.Location = new System.Drawing.Point(8, 54);
            this.m_lblLabelBackColorVS.Name = "m_lblLabelBackColorVS";
            this.m_lblLabelBackColorVS.Size = new System.Drawing.Size(58, 13);
            this.m_lblLabelBackColorVS.TabIndex = 24;
            this.m_lblLabelBackColorVS.Text = "BackColor:";
            // 
            // m_btnLabelfontVS
            // 
            this.m_btnLabelfontVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnLabelfontVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnLabelfontVS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_btnLabelfontVS.Location = new System.Drawing.Point(56, 18);
            this.m_btnLabelfontVS.Name = "m_btnLabelfontVS";
            this.m_btnLabelfontVS.Size = new System.Drawing.Size(206, 24);
            this.m_btnLabelfontVS.TabIndex = 3;
            this.m_btnLabelfontVS.UseVisualStyleBackColor = true;
            this.m_btnLabelfontVS.Click += new System.EventHandler(this.m_btnLabelfontVS_Click);
            // 
            // m_lblLabelFontVS
            // 
            this.m_lblLabelFontVS.AutoSize = true;
            this.m_lblLabelFontVS.Location = new System.Drawing.Point(9, 21);
            this.m_lblLabelFontVS.Name = "m_lblLabelFontVS";
            this.m_lblLabelFontVS.Size = new System.Drawing.Size(36, 13);
            this.m_lblLabelFontVS.TabIndex = 2;
            this.m_lblLabelFontVS.Text = "Font :";
            // 
            // m_grpBoxColors
            // 
            this.m_grpBoxColors.Controls.Add(this.m_btnEvenRowVS);
            this.m_grpBoxColors.Controls.Add(this.m_lblEvenRowVS);
            this.m_grpBoxColors.Controls.Add(this.m_btnOddRowVS);
            this.m_grpBoxColors.Controls.Add(this.m_btnDownTickVS);
            this.m_grpBoxColors.Controls.Add(this.m_btnForeColorVS);
            this.m_grpBoxColors.Controls.Add(this.cLorvaDexButton5);
            this.m_grpBoxColors.Controls.Add(this.cLorvaDexButton6);
            this.m_grpBoxColors.Controls.Add(this.m_btnUpTickVS);
            this.m_grpBoxColors.Controls.Add(this.m_btnGridColorVS);
            this.m_grpBoxColors.Controls.Add(this.m_lblOddRowVS);
            this.m_grpBoxColors.Controls.Add(this.m_lblDownTickVS);
            this.m_grpBoxColors.Controls.Add(this.m_lblForeColorVS);
            this.m_grpBoxColors.Controls.Add(this.label5);
            this.m_grpBoxColors.Controls.Add(this.label6);
            this.m_grpBoxColors.Controls.Add(this.m_lblUpTickVS);
            this.m_grpBoxColors.Controls.Add(this.m_lblBackColorVS);
            this.m_grpBoxColors.Location = new System.Drawing.Point(3, 54);
            this.m_grpBoxColors.Name = "m_grpBoxColors";
            this.m_grpBoxColors.Size = new System.Drawing.Size(405, 72);
            this.m_grpBoxColors.TabIndex = 3;
            this.m_grpBoxColors.TabStop = false;
            this.m_grpBoxColors.Text = " Colors ";
            // 
            // m_btnEvenRowVS
            // 
            this.m_btnEvenRowVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnEvenRowVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnEvenRowVS.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnEvenRowVS.Location = new System.Drawing.Point(292, 10);
            this.m_btnEvenRowVS.Name = "m_btnEvenRowVS";
            this.m_btnEvenRowVS.Size = new System.Drawing.Size(51, 25);
            this.m_btnEvenRowVS.TabIndex = 27;
            this.m_btnEvenRowVS.UseVisualStyleBackColor = false;
            this.m_btnEvenRowVS.Click += new System.EventHandler(this.m_btnEvenRowVS_Click);
            // 
            // m_lblEvenRowVS
            // 
            this.m_lblEvenRowVS.AutoSize = true;
            this.m_lblEvenRowVS.Location = new System.Drawing.Point(233, 17);
            this.m_lblEvenRowVS.Name = "m_lblEvenRowVS";
            this.m_lblEvenRowVS.Size = new System.Drawing.Size(62, 13);
            this.m_lblEvenRowVS.TabIndex = 26;
            this.m_lblEvenRowVS.Text = "Even Row :";
            // 
            // m_btnOddRowVS
            // 
            this.m_btnOddRowVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnOddRowVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnOddRowVS.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnOddRowVS.Location = new System.Drawing.Point(292, 41);
            this.m_btnOddRowVS.Name = "m_btnOddRowVS";
            this.m_btnOddRowVS.Size = new System.Drawing.Size(51, 25);
            this.m_btnOddRowVS.TabIndex = 25;
            this.m_btnOddRowVS.UseVisualStyleBackColor = false;
            this.m_btnOddRowVS.Click += new System.EventHandler(this.m_btnOddRowVS_Click);
            // 
            // m_btnDownTickVS
            // 
            this.m_btnDownTickVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnDownTickVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnDownTickVS.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnDownTickVS.Location = new System.Drawing.Point(179, 41);
            this.m_btnDownTickVS.Name = "m_btnDownTickVS";
            this.m_btnDownTickVS.Size = new System.Drawing.Size(51, 25);
            this.m_btnDownTickVS.TabIndex = 24;
            this.m_btnDownTickVS.UseVisualStyleBackColor = false;
            this.m_btnDownTickVS.Click += new System.EventHandler(this.m_btnDownTickVS_Click);
            // 
            // m_btnForeColorVS
            // 
            this.m_btnForeColorVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnForeColorVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnForeColorVS.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnForeColorVS.Location = new System.Drawing.Point(61, 41);
            this.m_btnForeColorVS.Name = "m_btnForeColorVS";
            this.m_btnForeColorVS.Size = new System.Drawing.Size(50, 25);
            this.m_btnForeColorVS.TabIndex = 23;
            this.m_btnForeColorVS.UseVisualStyleBackColor = false;
            this.m_btnForeColorVS.Click += new System.EventHandler(this.m_btnForeColorVS_Click);
            // 
            // cLorvaDexButton5
            // 
            this.cLorvaDexButton5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLorvaDexButton5.Enabled = false;
            this.cLorvaDexButton5.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexButton5.Location = new System.Drawing.Point(210, 106);
            this.cLorvaDexButton5.Name = "cLorvaDexButton5";
            this.cLorvaDexButton5.Size = new System.Drawing.Size(51, 25);
            this.cLorvaDexButton5.TabIndex = 22;
            this.cLorvaDexButton5.UseVisualStyleBackColor = false;
            // 
            // cLorvaDexButton6
            // 
            this.cLorvaDexButton6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLorvaDexButton6.Enabled = false;
            this.cLorvaDexButton6.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexButton6.Location = new System.Drawing.Point(78, 106);
            this.cLorvaDexButton6.Name = "cLorvaDexButton6";
            this.cLorvaDexButton6.Size = new System.Drawing.Size(51, 25);
            this.cLorvaDexButton6.TabIndex = 21;
            this.cLorvaDexButton6.UseVisualStyleBackColor = false;
            // 
            // m_btnUpTickVS
            // 
            this.m_btnUpTickVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnUpTickVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnUpTickVS.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnUpTickVS.Location = new System.Drawing.Point(179, 11);
            this.m_btnUpTickVS.Name = "m_btnUpTickVS";
            this.m_btnUpTickVS.Size = new System.Drawing.Size(51, 25);
            this.m_btnUpTickVS.TabIndex = 19;
            this.m_btnUpTickVS.UseVisualStyleBackColor = false;
            this.m_btnUpTickVS.Click += new System.EventHandler(this.m_btnUpTickVS_Click);
            // 
            // m_btnGridColorVS
            // 
            this.m_btnGridColorVS.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnGridColorVS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnGridColorVS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
            this.m_btnGridColorVS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_btnGridColorVS.Location = new System.Drawing.Point(61, 10);
            this.m_btnGridColorVS.Name = "m_btnGridColorVS";
            this.m_btnGridColorVS.Size = new System.Drawing.Size(51, 25);
            this.m_btnGridColorVS.TabIndex = 18;
            this.m_btnGridColorVS.UseVisualStyleBackColor = false;
            this.m_btnGridColorVS.Click += new System.EventHandler(this.m_btnGridColorVS_Click);
            // 
            // m_lblOddRowVS
            // 
            this.m_lblOddRowVS.AutoSize = true;
            this.m_lblOddRowVS.Location = new System.Drawing.Point(233, 48);
            this.m_lblOddRowVS.Name = "m_lblOddRowVS";
            this.m_lblOddRowVS.Size = new System.Drawing.Size(58, 13);
            this.m_lblOddRowVS.TabIndex = 12;
            this.m_lblOddRowVS.Text = "Odd Row :";
            // 
            // m_lblDownTickVS
            // 
            this.m_lblDownTickVS.AutoSize = true;
            this.m_lblDownTickVS.Location = new System.Drawing.Point(118, 48);
            this.m_lblDownTickVS.Name = "m_lblDownTickVS";
            this.m_lblDownTickVS.Size = new System.Drawing.Size(62, 13);
            this.m_lblDownTickVS.TabIndex = 11;
            this.m_lblDownTickVS.Text = "Down Tick :";
            // 
            // m_lblForeColorVS
            // 
            this.m_lblForeColorVS.AutoSize = true;
            this.m_lblForeColorVS.Location = new System.Drawing.Point(3, 46);
            this.m_lblForeColorVS.Name = "m_lblForeColorVS";
            this.m_lblForeColorVS.Size = new System.Drawing.Size(61, 13);
            this.m_lblForeColorVS.TabIndex = 10;
            this.m_lblForeColorVS.Text = "ForeColor :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(135, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Highlight Bar :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 113);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Bounce Bar :";
            // 
            // m_lblUpTickVS
            // 
            this.m_lblUpTickVS.AutoSize = true;
            this.m_lblUpTickVS.Location = new System.Drawing.Point(118, 17);
            this.m_lblUpTickVS.Name = "m_lblUpTickVS";
            this.m_lblUpTickVS.Size = new System.Drawing.Size(48, 13);
            this.m_lblUpTickVS.TabIndex = 1;
            this.m_lblUpTickVS.Text = "Up Tick :";
            // 
            // m_lblBackColorVS
            // 
            this.m_lblBackColorVS.AutoSize = true;
            this.m_lblBackColorVS.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBackColorVS.Location = new System.Drawing.Point(3, 17);
            this.m_lblBackColorVS.Name = "m_lblBackColorVS";
            this.m_lblBackColorVS.Size = new System.Drawing.Size(61, 13);
            this.m_lblBackColorVS.TabIndex = 0;
            this.m_lblBackColorVS.Text = "Grid Color :";
            // 
            // m_BtnDefault
            // 
            this.m_BtnDefault.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_BtnDefault.Location = new System.Drawing.Point(353, 258);
            this.m_BtnDefault.Name = "m_BtnDefault";
            this.m_BtnDefault.Size = new System.Drawing.Size(56, 25);
            this.m_BtnDefault.TabIndex = 29;
            this.m_BtnDefault.Text = "Default";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnDefault, "Restore Default");
            this.m_BtnDefault.UseVisualStyleBackColor = true;
            this.m_BtnDefault.Click += new System.EventHandler(this.m_BtnDefault_Click);
            // 
            // m_TabPageChartSettings
            // 
            this.m_TabPageChartSettings.Controls.Add(this.m_checkBoxBacktestAllow);
            this.m_TabPageChartSettings.Controls.Add(this.m_grpboxChartType);
            this.m_TabPageChartSettings.Controls.Add(this.m_checkBoxSignalAllowed);
            this.m_TabPageChartSettings.Controls.Add(this.m_checkBoxAllowColors);
            this.m_TabPageChartSettings.Controls.Add(this.m_groupBoxChartColors);
            this.m_TabPageChartSettings.Controls.Add(this.m_GrpBoxChartTime);
            this.m_TabPageChartSettings.Controls.Add(this.m_BtnChartDefaultSettings);
            this.m_TabPageChartSettings.Controls.Add(this.m_GrpBoxChartSessionTime);
            this.m_TabPageChartSettings.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageChartSettings.Name = "m_TabPageChartSettings";
            this.m_TabPageChartSettings.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageChartSettings.TabIndex = 7;
            this.m_TabPageChartSettings.Text = "Chart";
            this.m_TabPageChartSettings.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxBacktestAllow
            // 
            this.m_checkBoxBacktestAllow.AutoSize = true;
            this.m_checkBoxBacktestAllow.Location = new System.Drawing.Point(14, 345);
            this.m_checkBoxBacktestAllow.Name = "m_checkBoxBacktestAllow";
            this.m_checkBoxBacktestAllow.Size = new System.Drawing.Size(154, 17);
            this.m_checkBoxBacktestAllow.TabIndex = 37;
            this.m_checkBoxBacktestAllow.Text = "Load On Active Worksheet";
            this.m_checkBoxBacktestAllow.UseVisualStyleBackColor = true;
            this.m_checkBoxBacktestAllow.CheckedChanged += new System.EventHandler(this.m_checkBoxBacktestAllow_CheckedChanged);
            // 
            // m_grpboxChartType
            // 
            this.m_grpboxChartType.Controls.Add(this.m_radioButtonContract);
            this.m_grpboxChartType.Controls.Add(this.m_radioButtonContinuous);
            this.m_grpboxChartType.Location = new System.Drawing.Point(318, 154);
            this.m_grpboxChartType.Name = "m_grpboxChartType";
            this.m_grpboxChartType.Size = new System.Drawing.Size(90, 80);
            this.m_grpboxChartType.TabIndex = 36;
            this.m_grpboxChartType.TabStop = false;
            this.m_grpboxChartType.Text = "Chart Type";
            // 
            // m_radioButtonContract
            // 
            this.m_radioButtonContract.AutoSize = true;
            this.m_radioButtonContract.Location = new System.Drawing.Point(9, 49);
            this.m_radioButtonContract.Name = "m_radioButtonContract";
            this.m_radioButtonContract.Size = new System.Drawing.Size(67, 17);
            this.m_radioButtonContract.TabIndex = 1;
            this.m_radioButtonContract.Text = "Contract";
            this.m_radioButtonContract.UseVisualStyleBackColor = true;
            this.m_radioButtonContract.CheckedChanged += new System.EventHandler(this.m_radioButtonContract_CheckedChanged);
            // 
            // m_radioButtonContinuous
            // 
            this.m_radioButtonContinuous.AutoSize = true;
            this.m_radioButtonContinuous.Checked = true;
            this.m_radioButtonContinuous.Location = new System.Drawing.Point(9, 24);
            this.m_radioButtonContinuous.Name = "m_radioButtonContinuous";
            this.m_radioButtonContinuous.Size = new System.Drawing.Size(79, 17);
            this.m_radioButtonContinuous.TabIndex = 0;
            this.m_radioButtonContinuous.TabStop = true;
            this.m_radioButtonContinuous.Text = "Continuous";
            this.m_radioButtonContinuous.UseVisualStyleBackColor = true;
            this.m_radioButtonContinuous.CheckedChanged += new System.EventHandler(this.m_radioButtonContinuous_CheckedChanged);
            // 
            // m_checkBoxSignalAllowed
            // 
            this.m_checkBoxSignalAllowed.AutoSize = true;
            this.m_checkBoxSignalAllowed.Location = new System.Drawing.Point(104, 323);
            this.m_checkBoxSignalAllowed.Name = "m_checkBoxSignalAllowed";
            this.m_checkBoxSignalAllowed.Size = new System.Drawing.Size(82, 17);
            this.m_checkBoxSignalAllowed.TabIndex = 35;
            this.m_checkBoxSignalAllowed.Text = "Allow Signal";
            this.m_checkBoxSignalAllowed.UseVisualStyleBackColor = true;
            this.m_checkBoxSignalAllowed.CheckedChanged += new System.EventHandler(this.m_checkBoxSignalAllowed_CheckedChanged);
            // 
            // m_checkBoxAllowColors
            // 
            this.m_checkBoxAllowColors.AutoSize = true;
            this.m_checkBoxAllowColors.Location = new System.Drawing.Point(14, 323);
            this.m_checkBoxAllowColors.Name = "m_checkBoxAllowColors";
            this.m_checkBoxAllowColors.Size = new System.Drawing.Size(84, 17);
            this.m_checkBoxAllowColors.TabIndex = 25;
            this.m_checkBoxAllowColors.Text = "Allow Colors";
            this.m_checkBoxAllowColors.UseVisualStyleBackColor = true;
            this.m_checkBoxAllowColors.CheckedChanged += new System.EventHandler(this.m_checkBoxAllow_CheckedChanged);
            // 
            // m_groupBoxChartColors
            // 
            this.m_groupBoxChartColors.Controls.Add(this.m_ButtonInActivityStop);
            this.m_groupBoxChartColors.Controls.Add(this.m_ButtonTrailingStop);
            this.m_groupBoxChartColors.Controls.Add(this.m_labelInActivityStop);
            this.m_groupBoxChartColors.Controls.Add(this.m_labelTrailingStop);
            this.m_groupBoxChartColors.Controls.Add(this.m_ButtonProfitStop);
            this.m_groupBoxChartColors.Controls.Add(this.m_ButtonStopLoss);
            this.m_groupBoxChartColors.Controls.Add(this.m_labelProfitStop);
            this.m_groupBoxChartColors.Controls.Add(this.m_labelStopLoss);
            this.m_groupBoxChartColors.Controls.Add(this.m_butChartExitShortColor);
            this.m_groupBoxChartColors.Controls.Add(this.m_butChartShortColor);
            this.m_groupBoxChartColors.Controls.Add(this.m_butChartSellColor);
            this.m_groupBoxChartColors.Controls.Add(this.m_butChartBuyColor);
            this.m_groupBoxChartColors.Controls.Add(this.m_lblExitShort);
            this.m_groupBoxChartColors.Controls.Add(this.m_lblShort);
            this.m_groupBoxChartColors.Controls.Add(this.m_lblSell);
            this.m_groupBoxChartColors.Controls.Add(this.m_lblBuy);
            this.m_groupBoxChartColors.Location = new System.Drawing.Point(8, 234);
            this.m_groupBoxChartColors.Name = "m_groupBoxChartColors";
            this.m_groupBoxChartColors.Size = new System.Drawing.Size(400, 72);
            this.m_groupBoxChartColors.TabIndex = 34;
            this.m_groupBoxChartColors.TabStop = false;
            this.m_groupBoxChartColors.Text = " Colors ";
            // 
            // m_ButtonInActivityStop
            // 
            this.m_ButtonInActivityStop.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonInActivityStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonInActivityStop.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonInActivityStop.Location = new System.Drawing.Point(352, 40);
            this.m_ButtonInActivityStop.Name = "m_ButtonInActivityStop";
            this.m_ButtonInActivityStop.Size = new System.Drawing.Size(25, 25);
            this.m_ButtonInActivityStop.TabIndex = 32;
            this.m_ButtonInActivityStop.UseVisualStyleBackColor = false;
            this.m_ButtonInActivityStop.Click += new System.EventHandler(this.m_ButtonInActivityStop_Click);
            // 
            // m_ButtonTrailingStop
            // 
            this.m_ButtonTrailingStop.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonTrailingStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonTrailingStop.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonTrailingStop.Location = new System.Drawing.Point(351, 10);
            this.m_ButtonTrailingStop.Name = "m_ButtonTrailingStop";
            this.m_ButtonTrailingStop.Size = new System.Drawing.Size(25, 25);
            this.m_ButtonTrailingStop.TabIndex = 31;
            this.m_ButtonTrailingStop.UseVisualStyleBackColor = false;
            this.m_ButtonTrailingStop.Click += new System.EventHandler(this.m_ButtonTrailingStop_Click);
            // 
            // m_labelInActivityStop
            // 
            this.m_labelInActivityStop.AutoSize = true;
            this.m_labelInActivityStop.Location = new System.Drawing.Point(264, 46);
            this.m_labelInActivityStop.Name = "m_labelInActivityStop";
            this.m_labelInActivityStop.Size = new System.Drawing.Size(85, 13);
            this.m_labelInActivityStop.TabIndex = 30;
            this.m_labelInActivityStop.Text = "InActivity Stop :";
            // 
            // m_labelTrailingStop
            // 
            this.m_labelTrailingStop.AutoSize = true;
            this.m_labelTrailingStop.Location = new System.Drawing.Point(275, 16);
            this.m_labelTrailingStop.Name = "m_labelTrailingStop";
            this.m_labelTrailingStop.Size = new System.Drawing.Size(73, 13);
            this.m_labelTrailingStop.TabIndex = 29;
            this.m_labelTrailingStop.Text = "Trailing Stop :";
            // 
            // m_ButtonProfitStop
            // 
            this.m_ButtonProfitStop.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonProfitStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonProfitStop.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonProfitStop.Location = new System.Drawing.Point(232, 42);
            this.m_ButtonProfitStop.Name = "m_ButtonProfitStop";
            this.m_ButtonProfitStop.Size = new System.Drawing.Size(25, 25);
            this.m_ButtonProfitStop.TabIndex = 28;
            this.m_ButtonProfitStop.UseVisualStyleBackColor = false;
            this.m_ButtonProfitStop.Click += new System.EventHandler(this.m_ButtonProfitStop_Click);
            // 
            // m_ButtonStopLoss
            // 
            this.m_ButtonStopLoss.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonStopLoss.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonStopLoss.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonStopLoss.Location = new System.Drawing.Point(232, 11);
            this.m_ButtonStopLoss.Name = "m_ButtonStopLoss";
            this.m_ButtonStopLoss.Size = new System.Drawing.Size(25, 25);
            this.m_ButtonStopLoss.TabIndex = 27;
            this.m_ButtonStopLoss.UseVisualStyleBackColor = false;
            this.m_ButtonStopLoss.Click += new System.EventHandler(this.m_ButtonStopLoss_Click);
            // 
            // m_labelProfitStop
            // 
            this.m_labelProfitStop.AutoSize = true;
            this.m_labelProfitStop.Location = new System.Drawing.Point(167, 48);
            this.m_labelProfitStop.Name = "m_labelProfitStop";
            this.m_labelProfitStop.Size = new System.Drawing.Size(62, 13);
            this.m_labelProfitStop.TabIndex = 26;
            this.m_labelProfitStop.Text = "Profit Stop:";
            // 
            // m_labelStopLoss
            // 
            this.m_labelStopLoss.AutoSize = true;
            this.m_labelStopLoss.Location = new System.Drawing.Point(172, 17);
            this.m_labelStopLoss.Name = "m_labelStopLoss";
            this.m_labelStopLoss.Size = new System.Drawing.Size(57, 13);
            this.m_labelStopLoss.TabIndex = 25;
            this.m_labelStopLoss.Text = "Stop Loss:";
            // 
            // m_butChartExitShortColor
            // 
            this.m_butChartExitShortColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_butChartExitShortColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_butChartExitShortColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_butChartExitShortColor.Location = new System.Drawing.Point(135, 41);
            this.m_butChartExitShortColor.Name = "m_butChartExitShortColor";
            this.m_butChartExitShortColor.Size = new System.Drawing.Size(25, 25);
            this.m_butChartExitShortColor.TabIndex = 24;
            this.m_butChartExitShortColor.UseVisualStyleBackColor = false;
            this.m_butChartExitShortColor.Click += new System.EventHandler(this.m_butChartExitShortColor_Click);
            // 
            // m_butChartShortColor
            // 
            this.m_butChartShortColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_butChartShortColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_butChartShortColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_butChartShortColor.Location = new System.Drawing.Point(135, 12);
            this.m_butChartShortColor.Name = "m_butChartShortColor";
            this.m_butChartShortColor.Size = new System.Drawing.Size(25, 25);
            this.m_butChartShortColor.TabIndex = 23;
            this.m_butChartShortColor.UseVisualStyleBackColor = false;
            this.m_butChartShortColor.Click += new System.EventHandler(this.m_butChartShortColor_Click);
            // 
            // m_butChartSellColor
            // 
            this.m_butChartSellColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_butChartSellColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_butChartSellColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_butChartSellColor.Location = new System.Drawing.Point(38, 41);
            this.m_butChartSellColor.Name = "m_butChartSellColor";
            this.m_butChartSellColor.Size = new System.Drawing.Size(25, 25);
            this.m_butChartSellColor.TabIndex = 19;
            this.m_butChartSellColor.UseVisualStyleBackColor = false;
            this.m_butChartSellColor.Click += new System.EventHandler(this.m_butChartSellColor_Click);
            // 
            // m_butChartBuyColor
            // 
            this.m_butChartBuyColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_butChartBuyColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_butChartBuyColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((Byte)(224)), ((Byte)(224)), ((Byte)(224)));
            this.m_butChartBuyColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_butChartBuyColor.Location = new System.Drawing.Point(38, 12);
            this.m_butChartBuyColor.Name = "m_butChartBuyColor";
            this.m_butChartBuyColor.Size = new System.Drawing.Size(25, 25);
            this.m_butChartBuyColor.TabIndex = 18;
            this.m_butChartBuyColor.UseVisualStyleBackColor = false;
            this.m_butChartBuyColor.Click += new System.EventHandler(this.m_butChartBuyColor_Click);
            // 
            // m_lblExitShort
            // 
            this.m_lblExitShort.AutoSize = true;
            this.m_lblExitShort.Location = new System.Drawing.Point(71, 48);
            this.m_lblExitShort.Name = "m_lblExitShort";
            this.m_lblExitShort.Size = new System.Drawing.Size(61, 13);
            this.m_lblExitShort.TabIndex = 11;
            this.m_lblExitShort.Text = "Exit Short :";
            // 
            // m_lblShort
            // 
            this.m_lblShort.AutoSize = true;
            this.m_lblShort.Location = new System.Drawing.Point(94, 18);
            this.m_lblShort.Name = "m_lblShort";
            this.m_lblShort.Size = new System.Drawing.Size(37, 13);
            this.m_lblShort.TabIndex = 10;
            this.m_lblShort.Text = "Short:";
            // 
            // m_lblSell
            // 
            this.m_lblSell.AutoSize = true;
            this.m_lblSell.Location = new System.Drawing.Point(5, 46);
            this.m_lblSell.Name = "m_lblSell";
            this.m_lblSell.Size = new System.Drawing.Size(33, 13);
            this.m_lblSell.TabIndex = 1;
            this.m_lblSell.Text = "Sell  :";
            // 
            // m_lblBuy
            // 
            this.m_lblBuy.AutoSize = true;
            this.m_lblBuy.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBuy.Location = new System.Drawing.Point(5, 18);
            this.m_lblBuy.Name = "m_lblBuy";
            this.m_lblBuy.Size = new System.Drawing.Size(32, 13);
            this.m_lblBuy.TabIndex = 0;
            this.m_lblBuy.Text = "Buy :";
            // 
            // m_GrpBoxChartTime
            // 
            this.m_GrpBoxChartTime.Controls.Add(this.m_TxtBoxChartEndTime);
            this.m_GrpBoxChartTime.Controls.Add(this.m_TxtBoxChartStartTime);
            this.m_GrpBoxChartTime.Controls.Add(this.m_LabelDaysSelectedText);
            this.m_GrpBoxChartTime.Controls.Add(this.m_LabelChartDaysToIgnore);
            this.m_GrpBoxChartTime.Controls.Add(this.m_LabelChartEndTime);
            this.m_GrpBoxChartTime.Controls.Add(this.m_LabelChartStartTime);
            this.m_GrpBoxChartTime.Controls.Add(this.m_CkhListBoxDaysToIgnor);
            this.m_GrpBoxChartTime.Location = new System.Drawing.Point(10, 155);
            this.m_GrpBoxChartTime.Name = "m_GrpBoxChartTime";
            this.m_GrpBoxChartTime.Size = new System.Drawing.Size(400, 78);
            this.m_GrpBoxChartTime.TabIndex = 33;
            this.m_GrpBoxChartTime.TabStop = false;
            this.m_GrpBoxChartTime.Text = "Chart Time Settings (IST)";
            // 
            // m_TxtBoxChartEndTime
            // 
            this.m_TxtBoxChartEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxChartEndTime.Location = new System.Drawing.Point(202, 21);
            this.m_TxtBoxChartEndTime.MaxLength = 5;
            this.m_TxtBoxChartEndTime.Name = "m_TxtBoxChartEndTime";
            this.m_TxtBoxChartEndTime.Size = new System.Drawing.Size(35, 21);
            this.m_TxtBoxChartEndTime.TabIndex = 41;
            this.m_TxtBoxChartEndTime.Text = "00:00";
            this.m_TxtBoxChartEndTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxChartEndTime_KeyPress);
            // 
            // m_TxtBoxChartStartTime
            // 
            this.m_TxtBoxChartStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxChartStartTime.Location = new System.Drawing.Point(79, 21);
            this.m_TxtBoxChartStartTime.MaxLength = 5;
            this.m_TxtBoxChartStartTime.Name = "m_TxtBoxChartStartTime";
            this.m_TxtBoxChartStartTime.Size = new System.Drawing.Size(35, 21);
            this.m_TxtBoxChartStartTime.TabIndex = 40;
            this.m_TxtBoxChartStartTime.Text = "00:00";
            this.m_TxtBoxChartStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxChartStartTime_KeyPress);
            // 
            // m_LabelDaysSelectedText
            // 
            this.m_LabelDaysSelectedText.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDaysSelectedText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDaysSelectedText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_LabelDaysSelectedText.Location = new System.Drawing.Point(179, 48);
            this.m_LabelDaysSelectedText.Name = "m_LabelDaysSelectedText";
            this.m_LabelDaysSelectedText.Size = new System.Drawing.Size(120, 28);
            this.m_LabelDaysSelectedText.TabIndex = 39;
            this.m_LabelDaysSelectedText.Text = "()";
            // 
            // m_LabelChartDaysToIgnore
            // 
            this.m_LabelChartDaysToIgnore.AutoSize = true;
            this.m_LabelChartDaysToIgnore.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelChartDaysToIgnore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelChartDaysToIgnore.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_LabelChartDaysToIgnore.Location = new System.Drawing.Point(4, 51);
            this.m_LabelChartDaysToIgnore.Name = "m_LabelChartDaysToIgnore";
            this.m_LabelChartDaysToIgnore.Size = new System.Drawing.Size(73, 13);
            this.m_LabelChartDaysToIgnore.TabIndex = 35;
            this.m_LabelChartDaysToIgnore.Text = "Ignore Days :";
            // 
            // m_LabelChartEndTime
            // 
            this.m_LabelChartEndTime.AutoSize = true;
            this.m_LabelChartEndTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelChartEndTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelChartEndTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.m_LabelChartEndTime.Location = new System.Drawing.Point(120, 23);
            this.m_LabelChartEndTime.Name = "m_LabelChartEndTime";
            this.m_LabelChartEndTime.Size = new System.Drawing.Size(57, 13);
            this.m_LabelChartEndTime.TabIndex = 34;
            this.m_LabelChartEndTime.Text = "End Time :";
            // 
            // m_LabelChartStartTime
            // 
            this.m_LabelChartStartTime.AutoSize = true;
            this.m_LabelChartStartTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelChartStartTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }
    }
}
