/*
 * Sets the layout, fonts and tab order for the default-portfolio combo, adds sixteen pages to the
 * preferences tab control, and fills the Toolbars and News pages with their controls and event
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using Microsoft.Win32;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_MCX_SE;
using TickerPlant_BSE;
using TickerPlant_ICE;
using TickerPlant_USE;
using TickerPlant_GlobalIndices;
using TickerPlant_NCX;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_BFX;
using TickerPlant_ICEX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_LME;
using TickerPlant_NorviNor;
using TickerPlant_NMCE;
using TickerPlant_COMEX;
using TickerPlant_CBOT;
using TickerPlant_NYMEX;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_DCE;
using TickerPlant_LIFFE;
using TickerPlant_ECOIND;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_CME;



namespace TickerPlant_UI
{
    /// <summary>
    /// Form that allows the user to configure preferences
    /// e.g change features on MDI parent,toolbars
    /// </summary>


    public partial class CFrmPreferences : System.Windows.Forms.Form
    {
        #region InitializeComonentParts

        /// <summary>
        /// The multiple-source button takes its context menu by reference before that menu's own
        /// properties are set, so the menu object must already exist. The static-news count
        /// spinner's maximum is built from a decimal bits array whose low word is 15, capping it at
        /// 15.
        /// </summary>
        private void InitializeComponentPart3()
        {
         
	


            this.m_LabelSelectMarketwatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_LabelSelectMarketwatch.Location = new System.Drawing.Point(6, 22);
            this.m_LabelSelectMarketwatch.Name = "m_LabelSelectMarketwatch";
            this.m_LabelSelectMarketwatch.Size = new System.Drawing.Size(92, 13);
            this.m_LabelSelectMarketwatch.TabIndex = 4;
            this.m_LabelSelectMarketwatch.Text = "Default Portfolio :";
            this.m_ComboMarketWatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboMarketWatch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ComboMarketWatch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboMarketWatch.FormattingEnabled = true;
            this.m_ComboMarketWatch.Location = new System.Drawing.Point(100, 18);
            this.m_ComboMarketWatch.MaxLength = 25;
            this.m_ComboMarketWatch.Name = "m_ComboMarketWatch";
            this.m_ComboMarketWatch.Size = new System.Drawing.Size(140, 21);
            this.m_ComboMarketWatch.TabIndex = 6;
            this.m_PreferencestoolTip.SetToolTip(this.m_ComboMarketWatch, "Marketwatch");
            //
            // m_TabControlPreferences
            //

            this.m_TabControlPreferences.Controls.Add(this.m_TabPageGeneral);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageMktWatch);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPagePortfolio);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageWorkSpace);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageColumnProfile);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageToolBars);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageNewsSettings);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageVisualSettings);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageChartSettings);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageFWDRateCalcSettings);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageMktDepth);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageUserDefined);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageMail);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageExcelDump);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageHistoricalEOD);
            this.m_TabControlPreferences.Controls.Add(this.m_TabPageDatedColumn);
            this.m_TabControlPreferences.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_TabControlPreferences.Location = new System.Drawing.Point(-2, 2);
            this.m_TabControlPreferences.Name = "m_TabControlPreferences";
            this.m_TabControlPreferences.SelectedIndex = 0;
            this.m_TabControlPreferences.ShowToolTips = true;
            this.m_TabControlPreferences.Size = new System.Drawing.Size(425, 391);
            this.m_TabControlPreferences.TabIndex = 8;
          
            //
            // m_TabPageToolBars
            //
            this.m_TabPageToolBars.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageToolBars.Controls.Add(this.m_ChkToolBarLocked);
            this.m_TabPageToolBars.Controls.Add(this.m_LabelToolBars);
            this.m_TabPageToolBars.Controls.Add(this.m_ChkToolTips);
            this.m_TabPageToolBars.Controls.Add(this.m_ChkLargeIcons);
            this.m_TabPageToolBars.Controls.Add(this.m_ListViewToolBars);
            this.m_TabPageToolBars.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageToolBars.Name = "m_TabPageToolBars";
            this.m_TabPageToolBars.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageToolBars.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageToolBars.TabIndex = 4;
            this.m_TabPageToolBars.Text = "Toolbars";
            // m_ChkToolBarLocked
            // 
            this.m_ChkToolBarLocked.AutoSize = true;
            this.m_ChkToolBarLocked.Location = new System.Drawing.Point(5, 205);
            this.m_ChkToolBarLocked.Name = "m_ChkToolBarLocked";
            this.m_ChkToolBarLocked.Size = new System.Drawing.Size(98, 17);
            this.m_ChkToolBarLocked.TabIndex = 4;
            this.m_ChkToolBarLocked.Text = "ToolBar Locked";
            this.m_ChkToolBarLocked.UseVisualStyleBackColor = true;
            this.m_ChkToolBarLocked.CheckedChanged += new System.EventHandler(this.m_ChkToolBarLocked_CheckedChanged);
            //
            // m_LabelToolBars
            //
            this.m_LabelToolBars.AutoSize = true;
            this.m_LabelToolBars.Location = new System.Drawing.Point(1, 4);
            this.m_LabelToolBars.Name = "m_LabelToolBars";
            this.m_LabelToolBars.Size = new System.Drawing.Size(52, 13);
            this.m_LabelToolBars.TabIndex = 3;
            this.m_LabelToolBars.Text = "Toolbars:";
            //
            // m_ChkToolTips
            //
            this.m_ChkToolTips.AutoSize = true;
            this.m_ChkToolTips.Location = new System.Drawing.Point(5, 182);
            this.m_ChkToolTips.Name = "m_ChkToolTips";
            this.m_ChkToolTips.Size = new System.Drawing.Size(153, 17);
            this.m_ChkToolTips.TabIndex = 2;
            this.m_ChkToolTips.Text = "Show ToolTips on ToolBars";
            this.m_ChkToolTips.UseVisualStyleBackColor = true;
            this.m_ChkToolTips.CheckedChanged += new System.EventHandler(this.m_ChkToolTips_CheckedChanged);
            //
            // m_ChkLargeIcons
            //
            this.m_ChkLargeIcons.AutoSize = true;
            this.m_ChkLargeIcons.Location = new System.Drawing.Point(5, 160);
            this.m_ChkLargeIcons.Name = "m_ChkLargeIcons";
            this.m_ChkLargeIcons.Size = new System.Drawing.Size(103, 17);
            this.m_ChkLargeIcons.TabIndex = 1;
            this.m_ChkLargeIcons.Text = "Use Large Icons";
            this.m_ChkLargeIcons.UseVisualStyleBackColor = true;
            this.m_ChkLargeIcons.CheckedChanged += new System.EventHandler(this.m_ChkLargeIcons_CheckedChanged);
            //
            // m_ListViewToolBars
            //
            this.m_ListViewToolBars.AllowColumnReorder = true;
            this.m_ListViewToolBars.AllowDrop = true;
            this.m_ListViewToolBars.AllowReorder = true;
            this.m_ListViewToolBars.AllowRowReorder = true;
            this.m_ListViewToolBars.BackColor = System.Drawing.Color.White;
            this.m_ListViewToolBars.CheckBoxes = true;
            this.m_ListViewToolBars.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewToolBars.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewToolBars.FullRowSelect = true;
            this.m_ListViewToolBars.GridLines = true;
            this.m_ListViewToolBars.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewToolBars.HideSelection = false;
            this.m_ListViewToolBars.Location = new System.Drawing.Point(5, 23);
            this.m_ListViewToolBars.Margin = new System.Windows.Forms.Padding(4);
            this.m_ListViewToolBars.MultiSelect = false;
            this.m_ListViewToolBars.Name = "m_ListViewToolBars";
            this.m_ListViewToolBars.Size = new System.Drawing.Size(350, 130);
            this.m_ListViewToolBars.SortedColumn = -1;
            this.m_ListViewToolBars.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.m_ListViewToolBars.TabIndex = 0;
            this.m_ListViewToolBars.UseCompatibleStateImageBehavior = false;
            this.m_ListViewToolBars.View = System.Windows.Forms.View.List;
            this.m_ListViewToolBars.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.m_ListViewToolBars_ItemChecked);
            //
            // m_TabPageNewsSettings
            //
            this.m_TabPageNewsSettings.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageNewsSettings.Controls.Add(this.m_objDetailNewsGroupBox);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxMultipleSource);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxNewsAlert);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxNewsSearchType);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxNewsLabelSetting);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxSpecialNews);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxFlashNews);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxNewsHeadline);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxNewsBackgroundSetting);
            this.m_TabPageNewsSettings.Controls.Add(this.m_GroupBoxReadingPane);
            this.m_TabPageNewsSettings.Controls.Add(this.m_BtnDefaultNewsSettings);
            this.m_TabPageNewsSettings.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageNewsSettings.Name = "m_TabPageNewsSettings";
            this.m_TabPageNewsSettings.Size = new System.Drawing.Size(417, 365);
            this.m_TabPageNewsSettings.TabIndex = 5;
            this.m_TabPageNewsSettings.Text = "News";
            //
            // m_objDetailNewsGroupBox
            //
            this.m_objDetailNewsGroupBox.Controls.Add(this.m_checkboxNewsDetailAllowPrefrance);
            this.m_objDetailNewsGroupBox.Controls.Add(this.m_lblBodySize);
            this.m_objDetailNewsGroupBox.Controls.Add(this.m_lblHeaderFont);
            this.m_objDetailNewsGroupBox.Controls.Add(this.m_DomainUpDownDeatilNewsBodyFontSize);
            this.m_objDetailNewsGroupBox.Controls.Add(this.m_DomainUpDownDeatilNewsHeaderFontSize);
            this.m_objDetailNewsGroupBox.Location = new System.Drawing.Point(357, 73);
            this.m_objDetailNewsGroupBox.Name = "m_objDetailNewsGroupBox";
            this.m_objDetailNewsGroupBox.Size = new System.Drawing.Size(55, 155);
            this.m_objDetailNewsGroupBox.TabIndex = 31;
            this.m_objDetailNewsGroupBox.TabStop = false;
            this.m_objDetailNewsGroupBox.Text = "Detail News";
            //
            // m_checkboxNewsDetailAllowPrefrance
            //
            this.m_checkboxNewsDetailAllowPrefrance.AutoSize = true;
            this.m_checkboxNewsDetailAllowPrefrance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_checkboxNewsDetailAllowPrefrance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_checkboxNewsDetailAllowPrefrance.Location = new System.Drawing.Point(5, 128);
            this.m_checkboxNewsDetailAllowPrefrance.Name = "m_checkboxNewsDetailAllowPrefrance";
            this.m_checkboxNewsDetailAllowPrefrance.Size = new System.Drawing.Size(48, 17);
            this.m_checkboxNewsDetailAllowPrefrance.TabIndex = 37;
            this.m_checkboxNewsDetailAllowPrefrance.Text = "Allow";
            this.m_checkboxNewsDetailAllowPrefrance.UseVisualStyleBackColor = true;
            //
            // m_lblBodySize
            //
            this.m_lblBodySize.AutoSize = true;
            this.m_lblBodySize.BackColor = System.Drawing.Color.Transparent;
            this.m_lblBodySize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblBodySize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblBodySize.ForeColor = System.Drawing.Color.Black;
            this.m_lblBodySize.Location = new System.Drawing.Point(1, 79);
            this.m_lblBodySize.Name = "m_lblBodySize";
            this.m_lblBodySize.Size = new System.Drawing.Size(53, 13);
            this.m_lblBodySize.TabIndex = 35;
            this.m_lblBodySize.Text = "Body Size";
            //
            // m_lblHeaderFont
            //
            this.m_lblHeaderFont.AutoSize = true;
            this.m_lblHeaderFont.BackColor = System.Drawing.Color.Transparent;
            this.m_lblHeaderFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblHeaderFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblHeaderFont.ForeColor = System.Drawing.Color.Black;
            this.m_lblHeaderFont.Location = new System.Drawing.Point(-3, 31);
            this.m_lblHeaderFont.Name = "m_lblHeaderFont";
            this.m_lblHeaderFont.Size = new System.Drawing.Size(63, 13);
            this.m_lblHeaderFont.TabIndex = 34;
            this.m_lblHeaderFont.Text = "Header size";
            //
            // m_DomainUpDownDeatilNewsBodyFontSize
            //
            this.m_DomainUpDownDeatilNewsBodyFontSize.BackColor = System.Drawing.Color.White;
            this.m_DomainUpDownDeatilNewsBodyFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_DomainUpDownDeatilNewsBodyFontSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_DomainUpDownDeatilNewsBodyFontSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DomainUpDownDeatilNewsBodyFontSize.Location = new System.Drawing.Point(11, 97);
            this.m_DomainUpDownDeatilNewsBodyFontSize.Name = "m_DomainUpDownDeatilNewsBodyFontSize";
            this.m_DomainUpDownDeatilNewsBodyFontSize.ReadOnly = true;
            this.m_DomainUpDownDeatilNewsBodyFontSize.Size = new System.Drawing.Size(34, 21);
            this.m_DomainUpDownDeatilNewsBodyFontSize.TabIndex = 33;
            //
            // m_DomainUpDownDeatilNewsHeaderFontSize
            //
            this.m_DomainUpDownDeatilNewsHeaderFontSize.BackColor = System.Drawing.Color.White;
            this.m_DomainUpDownDeatilNewsHeaderFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_DomainUpDownDeatilNewsHeaderFontSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_DomainUpDownDeatilNewsHeaderFontSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DomainUpDownDeatilNewsHeaderFontSize.Location = new System.Drawing.Point(10, 51);
            this.m_DomainUpDownDeatilNewsHeaderFontSize.Name = "m_DomainUpDownDeatilNewsHeaderFontSize";
            this.m_DomainUpDownDeatilNewsHeaderFontSize.ReadOnly = true;
            this.m_DomainUpDownDeatilNewsHeaderFontSize.Size = new System.Drawing.Size(34, 21);
            this.m_DomainUpDownDeatilNewsHeaderFontSize.TabIndex = 32;
            //
            // m_GroupBoxMultipleSource
            //
            this.m_GroupBoxMultipleSource.Controls.Add(this.m_BtnMultipleSource);
            this.m_GroupBoxMultipleSource.Location = new System.Drawing.Point(353, 2);
            this.m_GroupBoxMultipleSource.Name = "m_GroupBoxMultipleSource";
            this.m_GroupBoxMultipleSource.Size = new System.Drawing.Size(60, 59);
            this.m_GroupBoxMultipleSource.TabIndex = 30;
            this.m_GroupBoxMultipleSource.TabStop = false;
            this.m_GroupBoxMultipleSource.Text = "Multiple Source";
            //
            // m_BtnMultipleSource
            //
            this.m_BtnMultipleSource.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnMultipleSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BtnMultipleSource.ContextMenuStrip = m_ContextMenuMultipleSource;
            this.m_BtnMultipleSource.Image = global::TickerPlant_UI.Properties.Resources.buttonDown;
            this.m_BtnMultipleSource.Location = new System.Drawing.Point(21, 33);
            this.m_BtnMultipleSource.Name = "m_BtnMultipleSource";
            this.m_BtnMultipleSource.Size = new System.Drawing.Size(16, 17);
            this.m_BtnMultipleSource.TabIndex = 82;
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnMultipleSource, "Select Source(s)");
            this.m_BtnMultipleSource.UseVisualStyleBackColor = false;
            this.m_BtnMultipleSource.MouseClick += new MouseEventHandler(m_BtnMultipleSource_MouseClick);
            //
            // m_ContextMenuMultipleSource
            //
            this.m_ContextMenuMultipleSource.Name = "m_ContextMenuPredefinedFilter";
            this.m_ContextMenuMultipleSource.Size = new System.Drawing.Size(61, 4);
            this.m_ContextMenuMultipleSource.MouseLeave += new System.EventHandler(this.m_ContextMenuMultipleSource_MouseLeave);
            //
            // m_GroupBoxNewsAlert
            //
            this.m_GroupBoxNewsAlert.Controls.Add(this.m_ChkBoxNewsAlert);
            this.m_GroupBoxNewsAlert.Location = new System.Drawing.Point(236, 249);
            this.m_GroupBoxNewsAlert.Name = "m_GroupBoxNewsAlert";
            this.m_GroupBoxNewsAlert.Size = new System.Drawing.Size(107, 37);
            this.m_GroupBoxNewsAlert.TabIndex = 29;
            this.m_GroupBoxNewsAlert.TabStop = false;
            this.m_GroupBoxNewsAlert.Text = "Alert";
            //
            // m_ChkBoxNewsAlert
            //
            this.m_ChkBoxNewsAlert.AutoSize = true;
            this.m_ChkBoxNewsAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxNewsAlert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_ChkBoxNewsAlert.ForeColor = System.Drawing.Color.Black;
            this.m_ChkBoxNewsAlert.Location = new System.Drawing.Point(6, 14);
            this.m_ChkBoxNewsAlert.Name = "m_ChkBoxNewsAlert";
            this.m_ChkBoxNewsAlert.Size = new System.Drawing.Size(91, 17);
            this.m_ChkBoxNewsAlert.TabIndex = 20;
            this.m_ChkBoxNewsAlert.Text = "Set Alert On";
            this.m_ChkBoxNewsAlert.UseVisualStyleBackColor = true;
            //
            // m_GroupBoxNewsSearchType
            //
            this.m_GroupBoxNewsSearchType.Controls.Add(this.m_RadioButtonExactWord);
            this.m_GroupBoxNewsSearchType.Controls.Add(this.m_RadioButtonMultiple);
            this.m_GroupBoxNewsSearchType.Location = new System.Drawing.Point(4, 249);
            this.m_GroupBoxNewsSearchType.Name = "m_GroupBoxNewsSearchType";
            this.m_GroupBoxNewsSearchType.Size = new System.Drawing.Size(231, 38);
            this.m_GroupBoxNewsSearchType.TabIndex = 28;
            this.m_GroupBoxNewsSearchType.TabStop = false;
            this.m_GroupBoxNewsSearchType.Text = "Search Type";
            //
            // m_RadioButtonExactWord
            //
            this.m_RadioButtonExactWord.AutoSize = true;
            this.m_RadioButtonExactWord.Checked = true;
            this.m_RadioButtonExactWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioButtonExactWord.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioButtonExactWord.Location = new System.Drawing.Point(4, 15);
            this.m_RadioButtonExactWord.Name = "m_RadioButtonExactWord";
            this.m_RadioButtonExactWord.Size = new System.Drawing.Size(150, 17);
            this.m_RadioButtonExactWord.TabIndex = 0;
            this.m_RadioButtonExactWord.TabStop = true;
            this.m_RadioButtonExactWord.Text = "Exact Wording/Phrase";
            this.m_RadioButtonExactWord.UseVisualStyleBackColor = true;
            //
            // m_RadioButtonMultiple
            //
            this.m_RadioButtonMultiple.AutoSize = true;
            this.m_RadioButtonMultiple.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioButtonMultiple.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioButtonMultiple.Location = new System.Drawing.Point(157, 15);
            this.m_RadioButtonMultiple.Name = "m_RadioButtonMultiple";
            this.m_RadioButtonMultiple.Size = new System.Drawing.Size(69, 17);
            this.m_RadioButtonMultiple.TabIndex = 2;
            this.m_RadioButtonMultiple.Text = "Multiple";
            this.m_RadioButtonMultiple.UseVisualStyleBackColor = true;
            //
            // m_GroupBoxNewsLabelSetting
            //
            this.m_GroupBoxNewsLabelSetting.Controls.Add(this.m_BtnNewsLabelForeColor);
            this.m_GroupBoxNewsLabelSetting.Controls.Add(this.m_BtnNewsLabelBackColor);
            this.m_GroupBoxNewsLabelSetting.Controls.Add(this.m_LabelNewsLabel);
            this.m_GroupBoxNewsLabelSetting.Controls.Add(this.m_LabelNewsLabelBackColor);
            this.m_GroupBoxNewsLabelSetting.Controls.Add(this.m_BtnNewsLabelFont);
            this.m_GroupBoxNewsLabelSetting.Controls.Add(this.m_LabelNewsLabelFont);
            this.m_GroupBoxNewsLabelSetting.Location = new System.Drawing.Point(5, 177);
            this.m_GroupBoxNewsLabelSetting.Name = "m_GroupBoxNewsLabelSetting";
            this.m_GroupBoxNewsLabelSetting.Size = new System.Drawing.Size(230, 73);
            this.m_GroupBoxNewsLabelSetting.TabIndex = 26;
            this.m_GroupBoxNewsLabelSetting.TabStop = false;
            this.m_GroupBoxNewsLabelSetting.Text = "Label Settings";
            //
            // m_BtnNewsLabelForeColor
            //
            this.m_BtnNewsLabelForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsLabelForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNewsLabelForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsLabelForeColor.Location = new System.Drawing.Point(176, 45);
            this.m_BtnNewsLabelForeColor.Name = "m_BtnNewsLabelForeColor";
            this.m_BtnNewsLabelForeColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsLabelForeColor.TabIndex = 27;
            this.m_BtnNewsLabelForeColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsLabelForeColor.Click += new System.EventHandler(this.m_BtnNewsLabelForeColor_Click);
            //
            // m_BtnNewsLabelBackColor
            //
            this.m_BtnNewsLabelBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsLabelBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNewsLabelBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnNewsLabelBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_BtnNewsLabelBackColor.Location = new System.Drawing.Point(62, 46);
            this.m_BtnNewsLabelBackColor.Name = "m_BtnNewsLabelBackColor";
            this.m_BtnNewsLabelBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsLabelBackColor.TabIndex = 26;
            this.m_BtnNewsLabelBackColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsLabelBackColor.Click += new System.EventHandler(this.m_BtnNewsLabelBackColor_Click);
            //
            // m_LabelNewsLabel
            //
            this.m_LabelNewsLabel.AutoSize = true;
            this.m_LabelNewsLabel.Location = new System.Drawing.Point(111, 50);
            this.m_LabelNewsLabel.Name = "m_LabelNewsLabel";
            this.m_LabelNewsLabel.Size = new System.Drawing.Size(61, 13);
            this.m_LabelNewsLabel.TabIndex = 25;
            this.m_LabelNewsLabel.Text = "ForeColor :";
            //
            // m_LabelNewsLabelBackColor
            //
            this.m_LabelNewsLabelBackColor.AutoSize = true;
            this.m_LabelNewsLabelBackColor.Location = new System.Drawing.Point(4, 50);
            this.m_LabelNewsLabelBackColor.Name = "m_LabelNewsLabelBackColor";
            this.m_LabelNewsLabelBackColor.Size = new System.Drawing.Size(58, 13);
            this.m_LabelNewsLabelBackColor.TabIndex = 24;
            this.m_LabelNewsLabelBackColor.Text = "BackColor:";
            //
            // m_BtnNewsLabelFont
            //
            this.m_BtnNewsLabelFont.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsLabelFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNewsLabelFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_BtnNewsLabelFont.Location = new System.Drawing.Point(56, 15);
            this.m_BtnNewsLabelFont.Name = "m_BtnNewsLabelFont";
            this.m_BtnNewsLabelFont.Size = new System.Drawing.Size(162, 24);
            this.m_BtnNewsLabelFont.TabIndex = 3;
            this.m_BtnNewsLabelFont.UseVisualStyleBackColor = true;
            this.m_BtnNewsLabelFont.Click += new System.EventHandler(this.m_BtnNewsLabelFont_Click);
            //
            // m_LabelNewsLabelFont
            //
            this.m_LabelNewsLabelFont.AutoSize = true;
            this.m_LabelNewsLabelFont.Location = new System.Drawing.Point(9, 18);
            this.m_LabelNewsLabelFont.Name = "m_LabelNewsLabelFont";
            this.m_LabelNewsLabelFont.Size = new System.Drawing.Size(36, 13);
            this.m_LabelNewsLabelFont.TabIndex = 2;
            this.m_LabelNewsLabelFont.Text = "Font :";
            //
            // m_GroupBoxSpecialNews
            //
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_BtnSpecialNewsBackColor);
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_BtnSpecialNewsFontColor);
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_LabelSpecialNewsBackColor);
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_LabelSpecialNewsFontColor);
            this.m_GroupBoxSpecialNews.Location = new System.Drawing.Point(238, 101);
            this.m_GroupBoxSpecialNews.Name = "m_GroupBoxSpecialNews";
            this.m_GroupBoxSpecialNews.Size = new System.Drawing.Size(115, 72);
            this.m_GroupBoxSpecialNews.TabIndex = 24;
            this.m_GroupBoxSpecialNews.TabStop = false;
            this.m_GroupBoxSpecialNews.Text = "Special News";
            //
            // m_BtnSpecialNewsBackColor
            //
            this.m_BtnSpecialNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSpecialNewsBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnSpecialNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSpecialNewsBackColor.Location = new System.Drawing.Point(69, 41);
            this.m_BtnSpecialNewsBackColor.Name = "m_BtnSpecialNewsBackColor";
            this.m_BtnSpecialNewsBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnSpecialNewsBackColor.TabIndex = 25;
            this.m_BtnSpecialNewsBackColor.UseVisualStyleBackColor = true;
            this.m_BtnSpecialNewsBackColor.Click += new System.EventHandler(this.m_BtnSpecialNewsBackColor_Click);
            //
            // m_BtnSpecialNewsFontColor
            //
            this.m_BtnSpecialNewsFontColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSpecialNewsFontColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnSpecialNewsFontColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSpecialNewsFontColor.Location = new System.Drawing.Point(69, 13);
            this.m_BtnSpecialNewsFontColor.Name = "m_BtnSpecialNewsFontColor";
            this.m_BtnSpecialNewsFontColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnSpecialNewsFontColor.TabIndex = 24;
            this.m_BtnSpecialNewsFontColor.UseVisualStyleBackColor = true;
            this.m_BtnSpecialNewsFontColor.Click += new System.EventHandler(this.m_BtnSpecialNewsFontColor_Click);
            //
            // m_LabelSpecialNewsBackColor
            //
            this.m_LabelSpecialNewsBackColor.AutoSize = true;
            this.m_LabelSpecialNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSpecialNewsBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSpecialNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSpecialNewsBackColor.Location = new System.Drawing.Point(6, 48);
            this.m_LabelSpecialNewsBackColor.Name = "m_LabelSpecialNewsBackColor";
            this.m_LabelSpecialNewsBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelSpecialNewsBackColor.TabIndex = 1;
            this.m_LabelSpecialNewsBackColor.Text = "Back Color";
            //
            // m_LabelSpecialNewsFontColor
            //
            this.m_LabelSpecialNewsFontColor.AutoSize = true;
            this.m_LabelSpecialNewsFontColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSpecialNewsFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSpecialNewsFontColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSpecialNewsFontColor.ForeColor = System.Drawing.Color.Black;
            this.m_LabelSpecialNewsFontColor.Location = new System.Drawing.Point(6, 20);
            this.m_LabelSpecialNewsFontColor.Name = "m_LabelSpecialNewsFontColor";
            this.m_LabelSpecialNewsFontColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelSpecialNewsFontColor.TabIndex = 0;
            this.m_LabelSpecialNewsFontColor.Text = "Font Color";
            //
            // m_GroupBoxFlashNews
            //
            this.m_GroupBoxFlashNews.Controls.Add(this.m_BtnFlashNewsBackColor);
            this.m_GroupBoxFlashNews.Controls.Add(this.m_BtnFlashNewsFontColor);
            this.m_GroupBoxFlashNews.Controls.Add(this.m_LabelFlashNewsBackColor);
            this.m_GroupBoxFlashNews.Controls.Add(this.m_LabelFlashNewsForeColor);
            this.m_GroupBoxFlashNews.Location = new System.Drawing.Point(117, 101);
            this.m_GroupBoxFlashNews.Name = "m_GroupBoxFlashNews";
            this.m_GroupBoxFlashNews.Size = new System.Drawing.Size(118, 72);
            this.m_GroupBoxFlashNews.TabIndex = 23;
            this.m_GroupBoxFlashNews.TabStop = false;
            this.m_GroupBoxFlashNews.Text = "Flash News";
            //
            // m_BtnFlashNewsBackColor
            //
            this.m_BtnFlashNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFlashNewsBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnFlashNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFlashNewsBackColor.Location = new System.Drawing.Point(64, 41);
            this.m_BtnFlashNewsBackColor.Name = "m_BtnFlashNewsBackColor";
            this.m_BtnFlashNewsBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnFlashNewsBackColor.TabIndex = 25;
            this.m_BtnFlashNewsBackColor.UseVisualStyleBackColor = true;
            this.m_BtnFlashNewsBackColor.Click += new System.EventHandler(this.m_BtnFlashNewsBackColor_Click);
            //
            // m_BtnFlashNewsFontColor
            //
            this.m_BtnFlashNewsFontColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFlashNewsFontColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnFlashNewsFontColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFlashNewsFontColor.Location = new System.Drawing.Point(64, 13);
            this.m_BtnFlashNewsFontColor.Name = "m_BtnFlashNewsFontColor";
            this.m_BtnFlashNewsFontColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnFlashNewsFontColor.TabIndex = 24;
            this.m_BtnFlashNewsFontColor.UseVisualStyleBackColor = true;
            this.m_BtnFlashNewsFontColor.Click += new System.EventHandler(this.m_BtnFlashNewsFontColor_Click);
            //
            // m_LabelFlashNewsBackColor
            //
            this.m_LabelFlashNewsBackColor.AutoSize = true;
            this.m_LabelFlashNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFlashNewsBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFlashNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFlashNewsBackColor.Location = new System.Drawing.Point(6, 46);
            this.m_LabelFlashNewsBackColor.Name = "m_LabelFlashNewsBackColor";
            this.m_LabelFlashNewsBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelFlashNewsBackColor.TabIndex = 1;
            this.m_LabelFlashNewsBackColor.Text = "Back Color";
            //
            // m_LabelFlashNewsForeColor
            //
            this.m_LabelFlashNewsForeColor.AutoSize = true;
            this.m_LabelFlashNewsForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFlashNewsForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFlashNewsForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFlashNewsForeColor.ForeColor = System.Drawing.Color.Black;
            this.m_LabelFlashNewsForeColor.Location = new System.Drawing.Point(6, 16);
            this.m_LabelFlashNewsForeColor.Name = "m_LabelFlashNewsForeColor";
            this.m_LabelFlashNewsForeColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelFlashNewsForeColor.TabIndex = 0;
            this.m_LabelFlashNewsForeColor.Text = "Font Color";
            //
            // m_GroupBoxNewsHeadline
            //
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_LabelStaticNewsCount);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_DomainUpDownStaticNewsCount);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_ChkBoxHighlightFlashNews);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_BtnNewsHeadlineOddColor);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_LabelHeadlineOddColour);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_BtnNewsHeadlineEvenColor);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_ComboFontName);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_LabelHeadlineSize);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_DomainUpDownFontSize);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_LabelHeadlineName);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_ChkBoxFontBold);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_ChkBoxItalicFont);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_LabelHeadlineEvenColour);
            this.m_GroupBoxNewsHeadline.Location = new System.Drawing.Point(3, 1);
            this.m_GroupBoxNewsHeadline.Name = "m_GroupBoxNewsHeadline";
            this.m_GroupBoxNewsHeadline.Size = new System.Drawing.Size(348, 94);
            this.m_GroupBoxNewsHeadline.TabIndex = 22;
            this.m_GroupBoxNewsHeadline.TabStop = false;
            this.m_GroupBoxNewsHeadline.Text = "Headline Setting";
            //
            // m_LabelStaticNewsCount
            //
            this.m_LabelStaticNewsCount.AutoSize = true;
            this.m_LabelStaticNewsCount.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelStaticNewsCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelStaticNewsCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelStaticNewsCount.ForeColor = System.Drawing.Color.Black;
            this.m_LabelStaticNewsCount.Location = new System.Drawing.Point(143, 74);
            this.m_LabelStaticNewsCount.Name = "m_LabelStaticNewsCount";
            this.m_LabelStaticNewsCount.Size = new System.Drawing.Size(143, 13);
            this.m_LabelStaticNewsCount.TabIndex = 30;
            this.m_LabelStaticNewsCount.Text = "No. of News in Static Panel :";
            //
            // m_DomainUpDownStaticNewsCount
            //
            this.m_DomainUpDownStaticNewsCount.Location = new System.Drawing.Point(288, 66);
            this.m_DomainUpDownStaticNewsCount.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.m_DomainUpDownStaticNewsCount.Name = "m_DomainUpDownStaticNewsCount";
            this.m_DomainUpDownStaticNewsCount.ReadOnly = true;
            this.m_DomainUpDownStaticNewsCount.Size = new System.Drawing.Size(32, 21);
            this.m_DomainUpDownStaticNewsCount.TabIndex = 31;
            //
            // m_ChkBoxHighlightFlashNews
            //
            this.m_ChkBoxHighlightFlashNews.AutoSize = true;
            this.m_ChkBoxHighlightFlashNews.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxHighlightFlashNews.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxHighlightFlashNews.ForeColor = System.Drawing.Color.Black;
            this.m_ChkBoxHighlightFlashNews.Location = new System.Drawing.Point(145, 49);
            this.m_ChkBoxHighlightFlashNews.Name = "m_ChkBoxHighlightFlashNews";
            this.m_ChkBoxHighlightFlashNews.Size = new System.Drawing.Size(118, 17);
            this.m_ChkBoxHighlightFlashNews.TabIndex = 24;
            this.m_ChkBoxHighlightFlashNews.Text = "Highlight FlashNews";
            this.m_ChkBoxHighlightFlashNews.UseVisualStyleBackColor = true;
            //
            // m_BtnNewsHeadlineOddColor
            //
            this.m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsHeadlineOddColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnNewsHeadlineOddColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsHeadlineOddColor.Location = new System.Drawing.Point(65, 70);
            this.m_BtnNewsHeadlineOddColor.Name = "m_BtnNewsHeadlineOddColor";
            this.m_BtnNewsHeadlineOddColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsHeadlineOddColor.TabIndex = 23;
            this.m_BtnNewsHeadlineOddColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsHeadlineOddColor.Click += new System.EventHandler(this.m_BtnNewsHeadlineOddColor_Click);
            //
            // m_LabelHeadlineOddColour
            //
            this.m_LabelHeadlineOddColour.AutoSize = true;
            this.m_LabelHeadlineOddColour.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelHeadlineOddColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineOddColour.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineOddColour.Location = new System.Drawing.Point(6, 74);
            this.m_LabelHeadlineOddColour.Name = "m_LabelHeadlineOddColour";
            this.m_LabelHeadlineOddColour.Size = new System.Drawing.Size(51, 13);
            this.m_LabelHeadlineOddColour.TabIndex = 22;
            this.m_LabelHeadlineOddColour.Text = "Odd Row";
            //
            // m_BtnNewsHeadlineEvenColor
            //
            this.m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsHeadlineEvenColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnNewsHeadlineEvenColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsHeadlineEvenColor.Location = new System.Drawing.Point(65, 44);
            this.m_BtnNewsHeadlineEvenColor.Name = "m_BtnNewsHeadlineEvenColor";
            this.m_BtnNewsHeadlineEvenColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsHeadlineEvenColor.TabIndex = 21;
            this.m_BtnNewsHeadlineEvenColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsHeadlineEvenColor.Click += new System.EventHandler(this.m_BtnNewsHeadlineEvenColor_Click);
            //
            // m_ComboFontName
            //
            this.m_ComboFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboFontName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboFontName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboFontName.FormattingEnabled = true;
            this.m_ComboFontName.Location = new System.Drawing.Point(47, 16);
            this.m_ComboFontName.Name = "m_ComboFontName";
            this.m_ComboFontName.Size = new System.Drawing.Size(127, 21);
            this.m_ComboFontName.TabIndex = 16;
            //
            // m_LabelHeadlineSize
            //
            this.m_LabelHeadlineSize.AutoSize = true;
            this.m_LabelHeadlineSize.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHeadlineSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineSize.ForeColor = System.Drawing.Color.Black;
            this.m_LabelHeadlineSize.Location = new System.Drawing.Point(193, 21);
            this.m_LabelHeadlineSize.Name = "m_LabelHeadlineSize";
            this.m_LabelHeadlineSize.Size = new System.Drawing.Size(33, 13);
            this.m_LabelHeadlineSize.TabIndex = 9;
            this.m_LabelHeadlineSize.Text = "Size :";
            //
            // m_DomainUpDownFontSize
            //
            this.m_DomainUpDownFontSize.BackColor = System.Drawing.Color.White;
            this.m_DomainUpDownFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_DomainUpDownFontSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_DomainUpDownFontSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DomainUpDownFontSize.Location = new System.Drawing.Point(228, 18);
            this.m_DomainUpDownFontSize.Name = "m_DomainUpDownFontSize";
            this.m_DomainUpDownFontSize.ReadOnly = true;
            this.m_DomainUpDownFontSize.Size = new System.Drawing.Size(34, 21);
            this.m_DomainUpDownFontSize.TabIndex = 17;
            //
            // m_LabelHeadlineName
            //
            this.m_LabelHeadlineName.AutoSize = true;
            this.m_LabelHeadlineName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHeadlineName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineName.ForeColor = System.Drawing.Color.Black;
            this.m_LabelHeadlineName.Location = new System.Drawing.Point(5, 16);
            this.m_LabelHeadlineName.Name = "m_LabelHeadlineName";
            this.m_LabelHeadlineName.Size = new System.Drawing.Size(36, 13);
            this.m_LabelHeadlineName.TabIndex = 15;
            this.m_LabelHeadlineName.Text = "Font :";
            //
            // m_ChkBoxFontBold
            //
            this.m_ChkBoxFontBold.AutoSize = true;
            this.m_ChkBoxFontBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxFontBold.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxFontBold.ForeColor = System.Drawing.Color.Black;
            this.m_ChkBoxFontBold.Location = new System.Drawing.Point(298, 17);
            this.m_ChkBoxFontBold.Name = "m_ChkBoxFontBold";
            this.m_ChkBoxFontBold.Size = new System.Drawing.Size(43, 17);
            this.m_ChkBoxFontBold.TabIndex = 18;
            this.m_ChkBoxFontBold.Text = "Bold";
            this.m_ChkBoxFontBold.UseVisualStyleBackColor = true;
            //
            // m_ChkBoxItalicFont
            //
            this.m_ChkBoxItalicFont.AutoSize = true;
            this.m_ChkBoxItalicFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxItalicFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxItalicFont.ForeColor = System.Drawing.Color.Black;
            this.m_ChkBoxItalicFont.Location = new System.Drawing.Point(298, 37);
            this.m_ChkBoxItalicFont.Name = "m_ChkBoxItalicFont";
            this.m_ChkBoxItalicFont.Size = new System.Drawing.Size(46, 17);
            this.m_ChkBoxItalicFont.TabIndex = 19;
            this.m_ChkBoxItalicFont.Text = "Italic";
            this.m_ChkBoxItalicFont.UseVisualStyleBackColor = true;
            this.m_ChkBoxItalicFont.Visible = false;
            //
            // m_LabelHeadlineEvenColour
            //
            this.m_LabelHeadlineEvenColour.AutoSize = true;
            this.m_LabelHeadlineEvenColour.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHeadlineEvenColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineEvenColour.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineEvenColour.ForeColor = System.Drawing.Color.Black;
            this.m_LabelHeadlineEvenColour.Location = new System.Drawing.Point(6, 47);
            this.m_LabelHeadlineEvenColour.Name = "m_LabelHeadlineEvenColour";
            this.m_LabelHeadlineEvenColour.Size = new System.Drawing.Size(55, 13);
            this.m_LabelHeadlineEvenColour.TabIndex = 13;
            this.m_LabelHeadlineEvenColour.Text = "Even Row";
            //
            // m_GroupBoxNewsBackgroundSetting
            //
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_BtnNewsBackgroundOddColor);
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_BtnNewsBackgroundEvenColor);
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_LabelNewsBackgroundOddColor);
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_LabelNewsBackgroundEvenColor);
            this.m_GroupBoxNewsBackgroundSetting.Location = new System.Drawing.Point(4, 101);
            this.m_GroupBoxNewsBackgroundSetting.Name = "m_GroupBoxNewsBackgroundSetting";
            this.m_GroupBoxNewsBackgroundSetting.Size = new System.Drawing.Size(106, 72);
            this.m_GroupBoxNewsBackgroundSetting.TabIndex = 21;
            this.m_GroupBoxNewsBackgroundSetting.TabStop = false;
            this.m_GroupBoxNewsBackgroundSetting.Text = "Background";
            //
            // m_BtnNewsBackgroundOddColor
            //
            this.m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsBackgroundOddColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnNewsBackgroundOddColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsBackgroundOddColor.Location = new System.Drawing.Point(58, 41);
            this.m_BtnNewsBackgroundOddColor.Name = "m_BtnNewsBackgroundOddColor";
            this.m_BtnNewsBackgroundOddColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsBackgroundOddColor.TabIndex = 25;
            this.m_BtnNewsBackgroundOddColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsBackgroundOddColor.Click += new System.EventHandler(this.m_BtnNewsBackgroundOddColor_Click);
            //
            // m_BtnNewsBackgroundEvenColor
            //
            this.m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsBackgroundEvenColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(224)), ((int)(224)), ((int)(224)));
            this.m_BtnNewsBackgroundEvenColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsBackgroundEvenColor.Location = new System.Drawing.Point(58, 13);
            this.m_BtnNewsBackgroundEvenColor.Name = "m_BtnNewsBackgroundEvenColor";
            this.m_BtnNewsBackgroundEvenColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsBackgroundEvenColor.TabIndex = 24;
            this.m_BtnNewsBackgroundEvenColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsBackgroundEvenColor.Click += new System.EventHandler(this.m_BtnNewsBackgroundEvenColor_Click);
            //
            // m_LabelNewsBackgroundOddColor
            //
            this.m_LabelNewsBackgroundOddColor.AutoSize = true;
            this.m_LabelNewsBackgroundOddColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNewsBackgroundOddColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewsBackgroundOddColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelNewsBackgroundOddColor.Location = new System.Drawing.Point(5, 45);
            this.m_LabelNewsBackgroundOddColor.Name = "m_LabelNewsBackgroundOddColor";
            this.m_LabelNewsBackgroundOddColor.Size = new System.Drawing.Size(51, 13);
            this.m_LabelNewsBackgroundOddColor.TabIndex = 1;
            this.m_LabelNewsBackgroundOddColor.Text = "Odd Row";
            //
            // m_LabelNewsBackgroundEvenColor
            //
            this.m_LabelNewsBackgroundEvenColor.AutoSize = true;
            this.m_LabelNewsBackgroundEvenColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNewsBackgroundEvenColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewsBackgroundEvenColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelNewsBackgroundEvenColor.ForeColor = System.Drawing.Color.Black;
            this.m_LabelNewsBackgroundEvenColor.Location = new System.Drawing.Point(4, 17);
            this.m_LabelNewsBackgroundEvenColor.Name = "m_LabelNewsBackgroundEvenColor";
            this.m_LabelNewsBackgroundEvenColor.Size = new System.Drawing.Size(55, 13);
            this.m_LabelNewsBackgroundEvenColor.TabIndex = 0;
            this.m_LabelNewsBackgroundEvenColor.Text = "Even Row";
            //
            // m_GroupBoxReadingPane
            //
            this.m_GroupBoxReadingPane.Controls.Add(this.m_RadioButtonRightPane);
            this.m_GroupBoxReadingPane.Controls.Add(this.m_RadioButtonOff);
            this.m_GroupBoxReadingPane.Controls.Add(this.m_RadioButtonBottomPane);
            this.m_GroupBoxReadingPane.Location = new System.Drawing.Point(238, 177);
            this.m_GroupBoxReadingPane.Name = "m_GroupBoxReadingPane";
            this.m_GroupBoxReadingPane.Size = new System.Drawing.Size(116, 73);
            this.m_GroupBoxReadingPane.TabIndex = 27;
            this.m_GroupBoxReadingPane.TabStop = false;
            this.m_GroupBoxReadingPane.Text = "Reading Pane";
            //
            // m_RadioButtonRightPane
            //
            this.m_RadioButtonRightPane.AutoSize = true;
            this.m_RadioButtonRightPane.Checked = true;
            this.m_RadioButtonRightPane.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioButtonRightPane.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioButtonRightPane.Location = new System.Drawing.Point(20, 17);
            this.m_RadioButtonRightPane.Name = "m_RadioButtonRightPane";
            this.m_RadioButtonRightPane.Size = new System.Drawing.Size(54, 17);
        }
        #endregion

    }

   
       
}
