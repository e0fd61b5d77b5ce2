namespace TickerPlant_UI
{
    partial class CFrmSymbolLookUp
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmSymbolLookUp));
            this.m_objBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.m_GrpBoxSearch = new System.Windows.Forms.GroupBox();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxSymbol = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_ChkBoxStartsWith = new FennoRel.CTickerPlantCheckBox();
            this.m_ComboExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new FennoRel.CTickerPlantLabel();
            this.m_ToolTipSymbollookup = new System.Windows.Forms.ToolTip(this.components);
            this.m_LabelCompanyCount = new FennoRel.CTickerPlantLabel();
            this.m_objListViewSearch = new CListViewControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_objBindingSource)).BeginInit();
            this.m_GrpBoxSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpBoxSearch
            // 
            this.m_GrpBoxSearch.Controls.Add(this.m_BtnApply);
            this.m_GrpBoxSearch.Controls.Add(this.m_TxtBoxSymbol);
            this.m_GrpBoxSearch.Controls.Add(this.m_ChkBoxStartsWith);
            this.m_GrpBoxSearch.Controls.Add(this.m_ComboExchange);
            this.m_GrpBoxSearch.Controls.Add(this.m_LabelExchange);
            this.m_GrpBoxSearch.Location = new System.Drawing.Point(2, -1);
            this.m_GrpBoxSearch.Name = "m_GrpBoxSearch";
            this.m_GrpBoxSearch.Size = new System.Drawing.Size(430, 47);
            this.m_GrpBoxSearch.TabIndex = 5;
            this.m_GrpBoxSearch.TabStop = false;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.Color.White;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(357, 15);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 21);
            this.m_BtnApply.TabIndex = 4;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TxtBoxSymbol
            // 
            this.m_TxtBoxSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSymbol.Location = new System.Drawing.Point(251, 15);
            this.m_TxtBoxSymbol.MaxLength = 10;
            this.m_TxtBoxSymbol.Name = "m_TxtBoxSymbol";
            this.m_TxtBoxSymbol.Size = new System.Drawing.Size(100, 21);
            this.m_TxtBoxSymbol.TabIndex = 3;
            this.m_ToolTipSymbollookup.SetToolTip(this.m_TxtBoxSymbol, "Symbol/ScripCode");
            this.m_TxtBoxSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxSymbol_KeyDown);
            // 
            // m_ChkBoxStartsWith
            // 
            this.m_ChkBoxStartsWith.AutoSize = true;
            this.m_ChkBoxStartsWith.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxStartsWith.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxStartsWith.Location = new System.Drawing.Point(161, 17);
            this.m_ChkBoxStartsWith.Name = "m_ChkBoxStartsWith";
            this.m_ChkBoxStartsWith.Size = new System.Drawing.Size(87, 17);
            this.m_ChkBoxStartsWith.TabIndex = 2;
            this.m_ChkBoxStartsWith.Text = "Starts With";
            this.m_ChkBoxStartsWith.UseVisualStyleBackColor = true;
            // 
            // m_ComboExchange
            // 
            this.m_ComboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboExchange.FormattingEnabled = true;
            this.m_ComboExchange.Location = new System.Drawing.Point(65, 15);
            this.m_ComboExchange.Name = "m_ComboExchange";
            this.m_ComboExchange.Size = new System.Drawing.Size(89, 21);
            this.m_ComboExchange.TabIndex = 1;
            this.m_ToolTipSymbollookup.SetToolTip(this.m_ComboExchange, "Exchange");
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelExchange.Location = new System.Drawing.Point(3, 18);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(61, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exchange";
            // 
            // m_LabelCompanyCount
            // 
            this.m_LabelCompanyCount.AutoSize = true;
            this.m_LabelCompanyCount.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelCompanyCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCompanyCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelCompanyCount.Location = new System.Drawing.Point(5, 7);
            this.m_LabelCompanyCount.Name = "m_LabelCompanyCount";
            this.m_LabelCompanyCount.Size = new System.Drawing.Size(0, 13);
            this.m_LabelCompanyCount.TabIndex = 4;
            // 
            // m_objListViewSearch
            // 
            this.m_objListViewSearch.AllowColumnReorder = true;
            this.m_objListViewSearch.AllowDrop = true;
            this.m_objListViewSearch.AllowReorder = true;
            this.m_objListViewSearch.AllowRowReorder = true;
            this.m_objListViewSearch.BackColor = System.Drawing.Color.White;
            this.m_objListViewSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objListViewSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objListViewSearch.ForeColor = System.Drawing.Color.Black;
            this.m_objListViewSearch.FullRowSelect = true;
            this.m_objListViewSearch.GridLines = true;
            this.m_objListViewSearch.Location = new System.Drawing.Point(0, 49);
            this.m_objListViewSearch.MultiSelect = false;
            this.m_objListViewSearch.Name = "m_objListViewSearch";
            this.m_objListViewSearch.Size = new System.Drawing.Size(432, 191);
            this.m_objListViewSearch.SortedColumn = -1;
            this.m_objListViewSearch.TabIndex = 3;
            this.m_objListViewSearch.UseCompatibleStateImageBehavior = false;
            this.m_objListViewSearch.View = System.Windows.Forms.View.Details;
            this.m_objListViewSearch.DoubleClick += new System.EventHandler(this.m_objListViewSearch_DoubleClick);
            this.m_objListViewSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_objListViewSearch_KeyPress);
            // 
            // CFrmSymbolLookUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 240);
            this.Controls.Add(this.m_GrpBoxSearch);
            this.Controls.Add(this.m_LabelCompanyCount);
            this.Controls.Add(this.m_objListViewSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmSymbolLookUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MarketDepth-Symbol Lookup";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmSymbolLookUp_KeyDown);
            this.Load += new System.EventHandler(this.CFrmSymbolLookUp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_objBindingSource)).EndInit();
            this.m_GrpBoxSearch.ResumeLayout(false);
            this.m_GrpBoxSearch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.BindingSource m_objBindingSource;
        private CListViewControl m_objListViewSearch;
        private FennoRel.CTickerPlantLabel m_LabelCompanyCount;
        private System.Windows.Forms.GroupBox m_GrpBoxSearch;
        private FennoRel.CTickerPlantLabel m_LabelExchange;
        private FennoRel.CTickerPlantComboBox m_ComboExchange;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxStartsWith;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtBoxSymbol;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private System.Windows.Forms.ToolTip m_ToolTipSymbollookup;
    }
}
