using FennoRel;

namespace TickerPlant_UI
{
    partial class CFrmCreateAlerts
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCreateAlerts));
            this.m_GrpBoxAlerts = new System.Windows.Forms.GroupBox();
            this.m_ComboBoxPredefinedMsgs = new FennoRel.CTickerPlantComboBox();
            this.m_ChkBoxPredefinedMsg = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnDelete = new FennoRel.CTickerPlantButton();
            this.m_ListViewAlerts = new CListViewControl();
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_BtnClear = new FennoRel.CTickerPlantButton();
            this.m_BtnModify = new FennoRel.CTickerPlantButton();
            this.m_BtnAdd = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxMessage = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_labelMessage = new FennoRel.CTickerPlantLabel();
            this.m_TxtBoxValue = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_ComboBoxOperator = new FennoRel.CTickerPlantComboBox();
            this.m_ComboBoxEntity = new FennoRel.CTickerPlantComboBox();
            this.m_LabelValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelOperator = new FennoRel.CTickerPlantLabel();
            this.m_LabelEntity = new FennoRel.CTickerPlantLabel();
            this.m_ChkContinous = new FennoRel.CTickerPlantCheckBox();
            this.m_TxtBoxSymbolInfo = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_ChkActive = new FennoRel.CTickerPlantCheckBox();
            this.m_ToolTipAlerts = new System.Windows.Forms.ToolTip(this.components);
            this.m_ComboTimePeriod = new FennoRel.CTickerPlantComboBox();
            this.m_GrpBoxAlerts.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpBoxAlerts
            // 
            this.m_GrpBoxAlerts.BackColor = System.Drawing.SystemColors.Control;
            this.m_GrpBoxAlerts.Controls.Add(this.m_ComboTimePeriod);
            this.m_GrpBoxAlerts.Controls.Add(this.m_ComboBoxPredefinedMsgs);
            this.m_GrpBoxAlerts.Controls.Add(this.m_ChkBoxPredefinedMsg);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnDelete);
            this.m_GrpBoxAlerts.Controls.Add(this.m_ListViewAlerts);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnClose);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnClear);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnModify);
            this.m_GrpBoxAlerts.Controls.Add(this.m_BtnAdd);
            this.m_GrpBoxAlerts.Controls.Add(this.m_TxtBoxMessage);
            this.m_GrpBoxAlerts.Controls.Add(this.m_labelMessage);
            this.m_GrpBoxAlerts.Controls.Add(this.m_TxtBoxValue);
            this.m_GrpBoxAlerts.Controls.Add(this.m_ComboBoxOperator);
            this.m_GrpBoxAlerts.Controls.Add(this.m_ComboBoxEntity);
            this.m_GrpBoxAlerts.Controls.Add(this.m_LabelValue);
            this.m_GrpBoxAlerts.Controls.Add(this.m_LabelOperator);
            this.m_GrpBoxAlerts.Controls.Add(this.m_LabelEntity);
            this.m_GrpBoxAlerts.Controls.Add(this.m_ChkContinous);
            this.m_GrpBoxAlerts.Controls.Add(this.m_TxtBoxSymbolInfo);
            this.m_GrpBoxAlerts.Controls.Add(this.m_ChkActive);
            this.m_GrpBoxAlerts.Location = new System.Drawing.Point(8, 6);
            this.m_GrpBoxAlerts.Name = "m_GrpBoxAlerts";
            this.m_GrpBoxAlerts.Size = new System.Drawing.Size(334, 407);
            this.m_GrpBoxAlerts.TabIndex = 13;
            this.m_GrpBoxAlerts.TabStop = false;
            this.m_GrpBoxAlerts.Text = "Create Alerts ";
            // 
            // m_ComboBoxPredefinedMsgs
            // 
            this.m_ComboBoxPredefinedMsgs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxPredefinedMsgs.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxPredefinedMsgs.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxPredefinedMsgs.FormattingEnabled = true;
            // ItemHeight not set, as for m_ComboBoxEntity
            this.m_ComboBoxPredefinedMsgs.Location = new System.Drawing.Point(161, 113);
            this.m_ComboBoxPredefinedMsgs.Name = "m_ComboBoxPredefinedMsgs";
            this.m_ComboBoxPredefinedMsgs.Size = new System.Drawing.Size(162, 21);
            this.m_ComboBoxPredefinedMsgs.TabIndex = 17;
            this.m_ToolTipAlerts.SetToolTip(this.m_ComboBoxPredefinedMsgs, "Entity");
            this.m_ComboBoxPredefinedMsgs.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxPredefinedMsgs_SelectedIndexChanged);
            // 
            // m_ChkBoxPredefinedMsg
            // 
            this.m_ChkBoxPredefinedMsg.AutoSize = true;
            this.m_ChkBoxPredefinedMsg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxPredefinedMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxPredefinedMsg.Location = new System.Drawing.Point(9, 114);
            this.m_ChkBoxPredefinedMsg.Name = "m_ChkBoxPredefinedMsg";
            this.m_ChkBoxPredefinedMsg.Size = new System.Drawing.Size(137, 17);
            this.m_ChkBoxPredefinedMsg.TabIndex = 16;
            this.m_ChkBoxPredefinedMsg.Text = "Predefined Message";
            this.m_ToolTipAlerts.SetToolTip(this.m_ChkBoxPredefinedMsg, "Continuous");
            this.m_ChkBoxPredefinedMsg.UseVisualStyleBackColor = true;
            this.m_ChkBoxPredefinedMsg.CheckedChanged += new System.EventHandler(this.m_ChkBoxPredefinedMsg_CheckedChanged);
            // 
            // m_BtnDelete
            // 
            this.m_BtnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDelete.Location = new System.Drawing.Point(201, 228);
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.Size = new System.Drawing.Size(56, 22);
            this.m_BtnDelete.TabIndex = 15;
            this.m_BtnDelete.Text = "Delete";
            this.m_ToolTipAlerts.SetToolTip(this.m_BtnDelete, "Delete");
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_ListViewAlerts
            // 
            this.m_ListViewAlerts.AllowColumnReorder = true;
            this.m_ListViewAlerts.AllowDrop = true;
            this.m_ListViewAlerts.AllowReorder = true;
            this.m_ListViewAlerts.AllowRowReorder = true;
            this.m_ListViewAlerts.BackColor = System.Drawing.Color.White;
            this.m_ListViewAlerts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListViewAlerts.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ListViewAlerts.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewAlerts.FullRowSelect = true;
            this.m_ListViewAlerts.GridLines = true;
            this.m_ListViewAlerts.Location = new System.Drawing.Point(9, 256);
            this.m_ListViewAlerts.MultiSelect = false;
            this.m_ListViewAlerts.Name = "m_ListViewAlerts";
            this.m_ListViewAlerts.Size = new System.Drawing.Size(314, 118);
            this.m_ListViewAlerts.SortedColumn = -1;
            this.m_ListViewAlerts.TabIndex = 14;
            this.m_ListViewAlerts.UseCompatibleStateImageBehavior = false;
            this.m_ListViewAlerts.View = System.Windows.Forms.View.Details;
            this.m_ListViewAlerts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListViewAlerts_KeyDown);
            this.m_ListViewAlerts.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_ListViewAlerts_ItemSelectionChanged);
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.Location = new System.Drawing.Point(134, 379);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(56, 22);
            this.m_BtnClose.TabIndex = 13;
            this.m_BtnClose.Text = "Close";
            this.m_ToolTipAlerts.SetToolTip(this.m_BtnClose, "Close");
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnClear
            // 
            this.m_BtnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClear.Location = new System.Drawing.Point(261, 228);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(56, 22);
            this.m_BtnClear.TabIndex = 12;
            this.m_BtnClear.Text = "Clear";
            this.m_ToolTipAlerts.SetToolTip(this.m_BtnClear, "Clear");
            this.m_BtnClear.UseVisualStyleBackColor = true;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // 
            // m_BtnModify
            // 
            this.m_BtnModify.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnModify.Enabled = false;
            this.m_BtnModify.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnModify.Location = new System.Drawing.Point(141, 228);
            this.m_BtnModify.Name = "m_BtnModify";
            this.m_BtnModify.Size = new System.Drawing.Size(56, 22);
            this.m_BtnModify.TabIndex = 8;
            this.m_BtnModify.Text = "Modify";
            this.m_BtnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.m_ToolTipAlerts.SetToolTip(this.m_BtnModify, "Modify");
            this.m_BtnModify.UseVisualStyleBackColor = true;
            this.m_BtnModify.Click += new System.EventHandler(this.m_BtnModify_Click);
            // 
            // m_BtnAdd
            // 
            this.m_BtnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnAdd.Location = new System.Drawing.Point(81, 228);
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.Size = new System.Drawing.Size(56, 22);
            this.m_BtnAdd.TabIndex = 7;
            this.m_BtnAdd.Text = "Add";
            this.m_ToolTipAlerts.SetToolTip(this.m_BtnAdd, "Add");
            this.m_BtnAdd.UseVisualStyleBackColor = true;
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);
            // 
            // m_TxtBoxMessage
            // 
            this.m_TxtBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxMessage.Location = new System.Drawing.Point(9, 165);
            this.m_TxtBoxMessage.MaxLength = 25;
            this.m_TxtBoxMessage.Multiline = true;
            this.m_TxtBoxMessage.Name = "m_TxtBoxMessage";
            this.m_TxtBoxMessage.Size = new System.Drawing.Size(314, 58);
            this.m_TxtBoxMessage.TabIndex = 6;
            this.m_ToolTipAlerts.SetToolTip(this.m_TxtBoxMessage, "Message");
            this.m_TxtBoxMessage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxMessage_KeyPress);
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.AutoSize = true;
            this.m_labelMessage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_labelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_labelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_labelMessage.Location = new System.Drawing.Point(9, 145);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new System.Drawing.Size(66, 13);
            this.m_labelMessage.TabIndex = 11;
            this.m_labelMessage.Text = "Message : ";
            // 
            // m_TxtBoxValue
            // 
            this.m_TxtBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxValue.Location = new System.Drawing.Point(237, 84);
            this.m_TxtBoxValue.MaxLength = 10;
            this.m_TxtBoxValue.Name = "m_TxtBoxValue";
            this.m_TxtBoxValue.Size = new System.Drawing.Size(86, 21);
            this.m_TxtBoxValue.TabIndex = 5;
            this.m_ToolTipAlerts.SetToolTip(this.m_TxtBoxValue, "Value");
            this.m_TxtBoxValue.Leave += new System.EventHandler(this.m_TxtBoxValue_Leave);
            this.m_TxtBoxValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxValue_KeyPress);
            // 
            // m_ComboBoxOperator
            // 
            this.m_ComboBoxOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxOperator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxOperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxOperator.FormattingEnabled = true;
            // ItemHeight not set, as for m_ComboBoxEntity
            this.m_ComboBoxOperator.Location = new System.Drawing.Point(161, 84);
            this.m_ComboBoxOperator.Name = "m_ComboBoxOperator";
            this.m_ComboBoxOperator.Size = new System.Drawing.Size(62, 21);
            this.m_ComboBoxOperator.TabIndex = 9;
            this.m_ToolTipAlerts.SetToolTip(this.m_ComboBoxOperator, "Operator");
            this.m_ComboBoxOperator.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxOperator_SelectedIndexChanged);
            // 
            // m_ComboBoxEntity
            // 
            this.m_ComboBoxEntity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxEntity.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxEntity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxEntity.FormattingEnabled = true;
            // ItemHeight (13) not set: Windows uses it only for a list that the program draws itself (owner draw), Mono
            // draws each row of the drop-down that high, and a line of the font standing in for Tahoma 8.25 needs 14 px:
            // no name was drawn. Unset, Mono takes the font's height + 2.
            this.m_ComboBoxEntity.Location = new System.Drawing.Point(9, 84);
            this.m_ComboBoxEntity.Name = "m_ComboBoxEntity";
            this.m_ComboBoxEntity.Size = new System.Drawing.Size(139, 21);
            this.m_ComboBoxEntity.TabIndex = 8;
            this.m_ToolTipAlerts.SetToolTip(this.m_ComboBoxEntity, "Entity");
            this.m_ComboBoxEntity.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxEntity_SelectedIndexChanged);
            // 
            // m_LabelValue
            // 
            this.m_LabelValue.AutoSize = true;
            this.m_LabelValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelValue.Location = new System.Drawing.Point(237, 62);
            this.m_LabelValue.Name = "m_LabelValue";
            this.m_LabelValue.Size = new System.Drawing.Size(38, 13);
            this.m_LabelValue.TabIndex = 7;
            this.m_LabelValue.Text = "Value";
            // 
            // m_LabelOperator
            // 
            this.m_LabelOperator.AutoSize = true;
            this.m_LabelOperator.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelOperator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelOperator.Location = new System.Drawing.Point(161, 62);
            this.m_LabelOperator.Name = "m_LabelOperator";
            this.m_LabelOperator.Size = new System.Drawing.Size(58, 13);
            this.m_LabelOperator.TabIndex = 6;
            this.m_LabelOperator.Text = "Operator";
            // 
            // m_LabelEntity
            // 
            this.m_LabelEntity.AutoSize = true;
            this.m_LabelEntity.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelEntity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelEntity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelEntity.Location = new System.Drawing.Point(9, 62);
            this.m_LabelEntity.Name = "m_LabelEntity";
            this.m_LabelEntity.Size = new System.Drawing.Size(40, 13);
            this.m_LabelEntity.TabIndex = 5;
            this.m_LabelEntity.Text = "Entity";
            // 
            // m_ChkContinous
            // 
            this.m_ChkContinous.AutoSize = true;
            this.m_ChkContinous.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkContinous.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkContinous.Location = new System.Drawing.Point(237, 30);
            this.m_ChkContinous.Name = "m_ChkContinous";
            this.m_ChkContinous.Size = new System.Drawing.Size(86, 17);
            this.m_ChkContinous.TabIndex = 2;
            this.m_ChkContinous.Text = "Continuous";
            this.m_ToolTipAlerts.SetToolTip(this.m_ChkContinous, "Continuous");
            this.m_ChkContinous.UseVisualStyleBackColor = true;
            // 
            // m_TxtBoxSymbolInfo
            // 
            this.m_TxtBoxSymbolInfo.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxSymbolInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSymbolInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSymbolInfo.Location = new System.Drawing.Point(9, 26);
            this.m_TxtBoxSymbolInfo.Name = "m_TxtBoxSymbolInfo";
            this.m_TxtBoxSymbolInfo.ReadOnly = true;
            this.m_TxtBoxSymbolInfo.Size = new System.Drawing.Size(220, 21);
            this.m_TxtBoxSymbolInfo.TabIndex = 0;
            this.m_ToolTipAlerts.SetToolTip(this.m_TxtBoxSymbolInfo, "Symbol Info");
            // 
            // m_ChkActive
            // 
            this.m_ChkActive.AutoSize = true;
            this.m_ChkActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkActive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkActive.Location = new System.Drawing.Point(161, 30);
            this.m_ChkActive.Name = "m_ChkActive";
            this.m_ChkActive.Size = new System.Drawing.Size(59, 17);
            this.m_ChkActive.TabIndex = 1;
            this.m_ChkActive.Text = "Active";
            this.m_ChkActive.UseVisualStyleBackColor = true;
            this.m_ChkActive.Visible = false;
            // 
            // m_ComboTimePeriod
            // 
            this.m_ComboTimePeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTimePeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboTimePeriod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboTimePeriod.FormattingEnabled = true;
            // ItemHeight not set, as for m_ComboBoxEntity
            this.m_ComboTimePeriod.Location = new System.Drawing.Point(237, 84);
            this.m_ComboTimePeriod.Name = "m_ComboTimePeriod";
            this.m_ComboTimePeriod.Size = new System.Drawing.Size(86, 21);
            this.m_ComboTimePeriod.TabIndex = 18;
            this.m_ToolTipAlerts.SetToolTip(this.m_ComboTimePeriod, "Time Period");
            // 
            // CFrmCreateAlerts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(351, 425);
            // A fixed border, not a MinimumSize and MaximumSize of 359x452: Mono scales the window and its controls to its
            // font (DejaVu Sans, 7x14 against the 6x13 above) but not those two sizes, as Windows does, so the window stayed
            // 359x452 and cut off its right column and the Close button.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Controls.Add(this.m_GrpBoxAlerts);
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmCreateAlerts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Alerts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCreateAlerts_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCreateAlerts_KeyDown);
            this.Load += new System.EventHandler(this.CFrmCreateAlerts_Load);
            this.m_GrpBoxAlerts.ResumeLayout(false);
            this.m_GrpBoxAlerts.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtBoxSymbolInfo;
        private FennoRel.CTickerPlantLabel m_LabelValue;
        private FennoRel.CTickerPlantLabel m_LabelOperator;
        private FennoRel.CTickerPlantLabel m_LabelEntity;
        private FennoRel.CTickerPlantCheckBox m_ChkContinous;
        private FennoRel.CTickerPlantCheckBox m_ChkActive;
        private FennoRel.CTickerPlantTextBoxStrikePrice m_TxtBoxValue;
        private FennoRel.CTickerPlantComboBox m_ComboBoxOperator;
        private FennoRel.CTickerPlantComboBox m_ComboBoxEntity;
        private FennoRel.CTickerPlantLabel m_labelMessage;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtBoxMessage;
        private FennoRel.CTickerPlantButton m_BtnAdd;
        private FennoRel.CTickerPlantButton m_BtnClear;
        private System.Windows.Forms.GroupBox m_GrpBoxAlerts;
        private FennoRel.CTickerPlantButton m_BtnClose;
        private FennoRel.CTickerPlantButton m_BtnModify;
        private CListViewControl m_ListViewAlerts;
        private FennoRel.CTickerPlantButton m_BtnDelete;
        private System.Windows.Forms.ToolTip m_ToolTipAlerts;
        private FennoRel.CTickerPlantComboBox m_ComboBoxPredefinedMsgs;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxPredefinedMsg;
        private FennoRel.CTickerPlantComboBox m_ComboTimePeriod;
    }
}
