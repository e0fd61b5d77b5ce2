namespace TickerPlant_UI
{
    partial class FrmBondSearch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerPlant_UI.FrmBondSearch));
            this.m_ChkISIN = new FennoRel.CTickerPlantCheckBox();
            this.m_txtISIN = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_grpSearch = new System.Windows.Forms.GroupBox();
            this.m_lblCpnEx = new System.Windows.Forms.Label();
            this.m_lblMatFormat = new System.Windows.Forms.Label();
            this.m_txtDescription = new System.Windows.Forms.TextBox();
            this.m_txtCoupunRate = new FennoRel.CLorvaDexTextBoxDecimal();
            this.m_txtMatYear = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_lblYear = new FennoRel.CTickerPlantLabel();
            this.m_lblDesc = new FennoRel.CTickerPlantLabel();
            this.m_lblType = new FennoRel.CTickerPlantLabel();
            this.m_ComboType = new FennoRel.CTickerPlantComboBox();
            this.m_lblCpnRate = new FennoRel.CTickerPlantLabel();
            this.m_lblExchange = new FennoRel.CTickerPlantLabel();
            this.m_ComboExchange = new FennoRel.CTickerPlantComboBox();
            this.m_btnSearch = new FennoRel.CTickerPlantButton();
            this.m_btnAdd = new FennoRel.CTickerPlantButton();
            this.m_btnCancel = new FennoRel.CTickerPlantButton();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_grpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ChkISIN
            // 
            this.m_ChkISIN.AutoSize = true;
            this.m_ChkISIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkISIN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkISIN.Location = new System.Drawing.Point(18, 12);
            this.m_ChkISIN.Name = "m_ChkISIN";
            this.m_ChkISIN.Size = new System.Drawing.Size(112, 17);
            this.m_ChkISIN.TabIndex = 0;
            this.m_ChkISIN.Text = "Search By ISIN :";
            this.m_ChkISIN.UseVisualStyleBackColor = true;
            this.m_ChkISIN.CheckedChanged += new System.EventHandler(this.m_ChkISIN_CheckedChanged);
            // 
            // m_txtISIN
            // 
            this.m_txtISIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txtISIN.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtISIN.Location = new System.Drawing.Point(131, 11);
            this.m_txtISIN.Name = "m_txtISIN";
            this.m_txtISIN.Size = new System.Drawing.Size(121, 21);
            this.m_txtISIN.TabIndex = 1;
            this.m_txtISIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtISIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtISIN_KeyPress);
            // 
            // m_grpSearch
            // 
            this.m_grpSearch.Controls.Add(this.m_lblCpnEx);
            this.m_grpSearch.Controls.Add(this.m_lblMatFormat);
            this.m_grpSearch.Controls.Add(this.m_txtDescription);
            this.m_grpSearch.Controls.Add(this.m_txtCoupunRate);
            this.m_grpSearch.Controls.Add(this.m_txtMatYear);
            this.m_grpSearch.Controls.Add(this.m_lblYear);
            this.m_grpSearch.Controls.Add(this.m_lblDesc);
            this.m_grpSearch.Controls.Add(this.m_lblType);
            this.m_grpSearch.Controls.Add(this.m_ComboType);
            this.m_grpSearch.Controls.Add(this.m_lblCpnRate);
            this.m_grpSearch.Controls.Add(this.m_lblExchange);
            this.m_grpSearch.Controls.Add(this.m_ComboExchange);
            this.m_grpSearch.Location = new System.Drawing.Point(7, 34);
            this.m_grpSearch.Name = "m_grpSearch";
            this.m_grpSearch.Size = new System.Drawing.Size(463, 113);
            this.m_grpSearch.TabIndex = 2;
            this.m_grpSearch.TabStop = false;
            this.m_grpSearch.Text = "Search";
            // 
            // m_lblCpnEx
            // 
            this.m_lblCpnEx.AutoSize = true;
            this.m_lblCpnEx.Location = new System.Drawing.Point(193, 82);
            this.m_lblCpnEx.Name = "m_lblCpnEx";
            this.m_lblCpnEx.Size = new System.Drawing.Size(58, 13);
            this.m_lblCpnEx.TabIndex = 22;
            this.m_lblCpnEx.Text = "(eg:12.34 )";
            // 
            // m_lblMatFormat
            // 
            this.m_lblMatFormat.AutoSize = true;
            this.m_lblMatFormat.Location = new System.Drawing.Point(410, 82);
            this.m_lblMatFormat.Name = "m_lblMatFormat";
            this.m_lblMatFormat.Size = new System.Drawing.Size(47, 13);
            this.m_lblMatFormat.TabIndex = 21;
            this.m_lblMatFormat.Text = "( YYYY )";
            // 
            // m_txtDescription
            // 
            this.m_txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtDescription.Location = new System.Drawing.Point(93, 53);
            this.m_txtDescription.Name = "m_txtDescription";
            this.m_txtDescription.Size = new System.Drawing.Size(196, 20);
            this.m_txtDescription.TabIndex = 8;
            this.m_txtDescription.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDescription_KeyPress);
            // 
            // m_txtCoupunRate
            // 
            this.m_txtCoupunRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtCoupunRate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtCoupunRate.Location = new System.Drawing.Point(93, 79);
            this.m_txtCoupunRate.MaxLength = 10;
            this.m_txtCoupunRate.Name = "m_txtCoupunRate";
            this.m_txtCoupunRate.Size = new System.Drawing.Size(100, 21);
            this.m_txtCoupunRate.TabIndex = 9;
            this.m_txtCoupunRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtCoupunRate_KeyPress);
            // 
            // m_txtMatYear
            // 
            this.m_txtMatYear.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtMatYear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_txtMatYear.Location = new System.Drawing.Point(352, 78);
            this.m_txtMatYear.MaxLength = 4;
            this.m_txtMatYear.Name = "m_txtMatYear";
            this.m_txtMatYear.Size = new System.Drawing.Size(57, 21);
            this.m_txtMatYear.TabIndex = 10;
            this.m_txtMatYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtMatYear_KeyPress);
            // 
            // m_lblYear
            // 
            this.m_lblYear.AutoSize = true;
            this.m_lblYear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblYear.Location = new System.Drawing.Point(261, 82);
            this.m_lblYear.Name = "m_lblYear";
            this.m_lblYear.Size = new System.Drawing.Size(91, 13);
            this.m_lblYear.TabIndex = 14;
            this.m_lblYear.Text = "Maturity Year :";
            // 
            // m_lblDesc
            // 
            this.m_lblDesc.AutoSize = true;
            this.m_lblDesc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblDesc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblDesc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblDesc.Location = new System.Drawing.Point(12, 53);
            this.m_lblDesc.Name = "m_lblDesc";
            this.m_lblDesc.Size = new System.Drawing.Size(77, 13);
            this.m_lblDesc.TabIndex = 12;
            this.m_lblDesc.Text = "Description :";
            // 
            // m_lblType
            // 
            this.m_lblType.AutoSize = true;
            this.m_lblType.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblType.Location = new System.Drawing.Point(212, 26);
            this.m_lblType.Name = "m_lblType";
            this.m_lblType.Size = new System.Drawing.Size(41, 13);
            this.m_lblType.TabIndex = 11;
            this.m_lblType.Text = "Type :";
            // 
            // m_ComboType
            // 
            this.m_ComboType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboType.FormattingEnabled = true;
            this.m_ComboType.Location = new System.Drawing.Point(257, 23);
            this.m_ComboType.Name = "m_ComboType";
            this.m_ComboType.Size = new System.Drawing.Size(104, 21);
            this.m_ComboType.TabIndex = 7;
            // 
            // m_lblCpnRate
            // 
            this.m_lblCpnRate.AutoSize = true;
            this.m_lblCpnRate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblCpnRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblCpnRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblCpnRate.Location = new System.Drawing.Point(11, 82);
            this.m_lblCpnRate.Name = "m_lblCpnRate";
            this.m_lblCpnRate.Size = new System.Drawing.Size(85, 13);
            this.m_lblCpnRate.TabIndex = 8;
            this.m_lblCpnRate.Text = "Coupon Rate :";
            // 
            // m_lblExchange
            // 
            this.m_lblExchange.AutoSize = true;
            this.m_lblExchange.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblExchange.Location = new System.Drawing.Point(13, 26);
            this.m_lblExchange.Name = "m_lblExchange";
            this.m_lblExchange.Size = new System.Drawing.Size(67, 13);
            this.m_lblExchange.TabIndex = 7;
            this.m_lblExchange.Text = "Exchange :";
            // 
            // m_ComboExchange
            // 
            this.m_ComboExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboExchange.FormattingEnabled = true;
            this.m_ComboExchange.Location = new System.Drawing.Point(93, 23);
            this.m_ComboExchange.Name = "m_ComboExchange";
            this.m_ComboExchange.Size = new System.Drawing.Size(110, 21);
            this.m_ComboExchange.TabIndex = 6;
            this.m_ComboExchange.SelectedIndexChanged += new System.EventHandler(this.m_ComboExchange_SelectedIndexChanged);
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnSearch.Location = new System.Drawing.Point(391, 11);
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.Size = new System.Drawing.Size(79, 25);
            this.m_btnSearch.TabIndex = 2;
            this.m_btnSearch.Text = "SEARCH";
            this.m_btnSearch.UseVisualStyleBackColor = true;
            this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // m_btnAdd
            // 
            this.m_btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnAdd.Location = new System.Drawing.Point(386, 483);
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.Size = new System.Drawing.Size(79, 25);
            this.m_btnAdd.TabIndex = 11;
            this.m_btnAdd.Text = "ADD";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.m_btnAdd_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnCancel.Location = new System.Drawing.Point(471, 483);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(79, 25);
            this.m_btnCancel.TabIndex = 12;
            this.m_btnCancel.Text = "CLEAR";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Location = new System.Drawing.Point(6, 152);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(562, 326);
            this.m_dgvGridView.TabIndex = 20;
            this.m_dgvGridView.Sorted += new System.EventHandler(this.m_dgvGridView_Sorted);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            // 
            // FrmBondSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 511);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnSearch);
            this.Controls.Add(this.m_btnAdd);
            this.Controls.Add(this.m_grpSearch);
            this.Controls.Add(this.m_txtISIN);
            this.Controls.Add(this.m_ChkISIN);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBondSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search";
            this.Load += new System.EventHandler(this.FrmBondSearch_Load);
            this.m_grpSearch.ResumeLayout(false);
            this.m_grpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FennoRel.CTickerPlantCheckBox m_ChkISIN;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_txtISIN;
        private System.Windows.Forms.GroupBox m_grpSearch;
        private FennoRel.CTickerPlantLabel m_lblCpnRate;
        private FennoRel.CTickerPlantLabel m_lblExchange;
        private FennoRel.CTickerPlantComboBox m_ComboExchange;
        private FennoRel.CTickerPlantLabel m_lblType;
        private FennoRel.CTickerPlantComboBox m_ComboType;
        private FennoRel.CTickerPlantLabel m_lblDesc;
        private FennoRel.CLorvaDexTextBoxNumeric m_txtMatYear;
        private FennoRel.CTickerPlantLabel m_lblYear;
        private FennoRel.CTickerPlantButton m_btnSearch;
        private FennoRel.CLorvaDexTextBoxDecimal m_txtCoupunRate;
        private FennoRel.CTickerPlantButton m_btnAdd;
        private System.Windows.Forms.TextBox m_txtDescription;
        private FennoRel.CTickerPlantButton m_btnCancel;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Label m_lblMatFormat;
        private System.Windows.Forms.Label m_lblCpnEx;

    }
}
