namespace TickerPlant_QueryModule
{
    partial class CFrmStrategyRelation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerPlant_QueryModule.CFrmStrategyRelation));
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_LabelStrategyName = new System.Windows.Forms.Label();
            this.m_TextBoxRelations = new System.Windows.Forms.TextBox();
            this.m_ButtonAdd = new System.Windows.Forms.Button();
            this.m_RBAnd = new System.Windows.Forms.RadioButton();
            this.m_RBOr = new System.Windows.Forms.RadioButton();
            this.m_GBRelations = new System.Windows.Forms.GroupBox();
            this.m_ListBoxRelations = new System.Windows.Forms.ListBox();
            this.m_GBConditions = new System.Windows.Forms.GroupBox();
            this.m_CheckedListBoxConditions = new System.Windows.Forms.CheckedListBox();
            this.m_PanelFooter = new System.Windows.Forms.Panel();
            this.m_ButtonDelete = new System.Windows.Forms.Button();
            this.m_BtnClear = new System.Windows.Forms.Button();
            this.m_TextBoxStrategyName = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_PanelBody.SuspendLayout();
            this.m_GBRelations.SuspendLayout();
            this.m_GBConditions.SuspendLayout();
            this.m_PanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_TextBoxStrategyName);
            this.m_PanelBody.Controls.Add(this.m_LabelStrategyName);
            this.m_PanelBody.Controls.Add(this.m_TextBoxRelations);
            this.m_PanelBody.Controls.Add(this.m_ButtonAdd);
            this.m_PanelBody.Controls.Add(this.m_RBAnd);
            this.m_PanelBody.Controls.Add(this.m_RBOr);
            this.m_PanelBody.Controls.Add(this.m_GBRelations);
            this.m_PanelBody.Controls.Add(this.m_GBConditions);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(365, 444);
            this.m_PanelBody.TabIndex = 0;
            // 
            // m_LabelStrategyName
            // 
            this.m_LabelStrategyName.AutoSize = true;
            this.m_LabelStrategyName.ForeColor = System.Drawing.Color.White;
            this.m_LabelStrategyName.Location = new System.Drawing.Point(20, 38);
            this.m_LabelStrategyName.Name = "m_LabelStrategyName";
            this.m_LabelStrategyName.Size = new System.Drawing.Size(77, 13);
            this.m_LabelStrategyName.TabIndex = 32;
            this.m_LabelStrategyName.Text = "Relation Name";
            // 
            // m_TextBoxRelations
            // 
            this.m_TextBoxRelations.Location = new System.Drawing.Point(106, 8);
            this.m_TextBoxRelations.Name = "m_TextBoxRelations";
            this.m_TextBoxRelations.Size = new System.Drawing.Size(211, 20);
            this.m_TextBoxRelations.TabIndex = 1;
            this.m_TextBoxRelations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TextBoxRelations_KeyPress);
            // 
            // m_ButtonAdd
            // 
            this.m_ButtonAdd.BackColor = System.Drawing.Color.White;
            this.m_ButtonAdd.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonAdd.Location = new System.Drawing.Point(323, 7);
            this.m_ButtonAdd.Name = "m_ButtonAdd";
            this.m_ButtonAdd.Size = new System.Drawing.Size(35, 21);
            this.m_ButtonAdd.TabIndex = 3;
            this.m_ButtonAdd.Text = "Add";
            this.m_ButtonAdd.UseVisualStyleBackColor = false;
            this.m_ButtonAdd.Click += new System.EventHandler(this.m_ButtonAdd_Click);
            // 
            // m_RBAnd
            // 
            this.m_RBAnd.AutoSize = true;
            this.m_RBAnd.BackColor = System.Drawing.Color.Black;
            this.m_RBAnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RBAnd.ForeColor = System.Drawing.Color.White;
            this.m_RBAnd.Location = new System.Drawing.Point(54, 9);
            this.m_RBAnd.Name = "m_RBAnd";
            this.m_RBAnd.Size = new System.Drawing.Size(48, 17);
            this.m_RBAnd.TabIndex = 5;
            this.m_RBAnd.TabStop = true;
            this.m_RBAnd.Text = "AND";
            this.m_RBAnd.UseVisualStyleBackColor = false;
            this.m_RBAnd.CheckedChanged += new System.EventHandler(this.m_RBAnd_CheckedChanged);
            // 
            // m_RBOr
            // 
            this.m_RBOr.AutoSize = true;
            this.m_RBOr.BackColor = System.Drawing.Color.Black;
            this.m_RBOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RBOr.ForeColor = System.Drawing.Color.White;
            this.m_RBOr.Location = new System.Drawing.Point(12, 9);
            this.m_RBOr.Name = "m_RBOr";
            this.m_RBOr.Size = new System.Drawing.Size(41, 17);
            this.m_RBOr.TabIndex = 4;
            this.m_RBOr.TabStop = true;
            this.m_RBOr.Text = "OR";
            this.m_RBOr.UseVisualStyleBackColor = false;
            this.m_RBOr.CheckedChanged += new System.EventHandler(this.m_RBOr_CheckedChanged);
            // 
            // m_GBRelations
            // 
            this.m_GBRelations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GBRelations.Controls.Add(this.m_ListBoxRelations);
            this.m_GBRelations.Location = new System.Drawing.Point(9, 352);
            this.m_GBRelations.Name = "m_GBRelations";
            this.m_GBRelations.Size = new System.Drawing.Size(347, 86);
            this.m_GBRelations.TabIndex = 3;
            this.m_GBRelations.TabStop = false;
            this.m_GBRelations.Text = "Relations";
            // 
            // m_ListBoxRelations
            // 
            this.m_ListBoxRelations.BackColor = System.Drawing.Color.Black;
            this.m_ListBoxRelations.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ListBoxRelations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListBoxRelations.ForeColor = System.Drawing.Color.White;
            this.m_ListBoxRelations.FormattingEnabled = true;
            this.m_ListBoxRelations.Location = new System.Drawing.Point(3, 16);
            this.m_ListBoxRelations.Name = "m_ListBoxRelations";
            this.m_ListBoxRelations.Size = new System.Drawing.Size(341, 65);
            this.m_ListBoxRelations.TabIndex = 0;
            this.m_ListBoxRelations.SelectedValueChanged += new System.EventHandler(this.m_ListBoxRelations_SelectedValueChanged);
            this.m_ListBoxRelations.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListBoxRelations_KeyDown);
            // 
            // m_GBConditions
            // 
            this.m_GBConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GBConditions.Controls.Add(this.m_CheckedListBoxConditions);
            this.m_GBConditions.Location = new System.Drawing.Point(9, 61);
            this.m_GBConditions.Name = "m_GBConditions";
            this.m_GBConditions.Size = new System.Drawing.Size(347, 290);
            this.m_GBConditions.TabIndex = 2;
            this.m_GBConditions.TabStop = false;
            this.m_GBConditions.Text = "Conditions";
            // 
            // m_CheckedListBoxConditions
            // 
            this.m_CheckedListBoxConditions.BackColor = System.Drawing.Color.Black;
            this.m_CheckedListBoxConditions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_CheckedListBoxConditions.CheckOnClick = true;
            this.m_CheckedListBoxConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckedListBoxConditions.ForeColor = System.Drawing.Color.White;
            this.m_CheckedListBoxConditions.FormattingEnabled = true;
            this.m_CheckedListBoxConditions.HorizontalScrollbar = true;
            this.m_CheckedListBoxConditions.Location = new System.Drawing.Point(3, 16);
            this.m_CheckedListBoxConditions.Name = "m_CheckedListBoxConditions";
            this.m_CheckedListBoxConditions.Size = new System.Drawing.Size(341, 270);
            this.m_CheckedListBoxConditions.TabIndex = 0;
            this.m_CheckedListBoxConditions.SelectedValueChanged += new System.EventHandler(this.m_CheckedListBoxConditions_SelectedValueChanged);
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.BackColor = System.Drawing.Color.Black;
            this.m_PanelFooter.Controls.Add(this.m_ButtonDelete);
            this.m_PanelFooter.Controls.Add(this.m_BtnClear);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.ForeColor = System.Drawing.Color.White;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 444);
            this.m_PanelFooter.Name = "m_PanelFooter";
            this.m_PanelFooter.Size = new System.Drawing.Size(365, 30);
            this.m_PanelFooter.TabIndex = 1;
            // 
            // m_ButtonDelete
            // 
            this.m_ButtonDelete.BackColor = System.Drawing.Color.White;
            this.m_ButtonDelete.ForeColor = System.Drawing.Color.Black;
            this.m_ButtonDelete.Location = new System.Drawing.Point(121, 0);
            this.m_ButtonDelete.Name = "m_ButtonDelete";
            this.m_ButtonDelete.Size = new System.Drawing.Size(55, 22);
            this.m_ButtonDelete.TabIndex = 4;
            this.m_ButtonDelete.Text = "Delete";
            this.m_ButtonDelete.UseVisualStyleBackColor = false;
            this.m_ButtonDelete.Click += new System.EventHandler(this.m_ButtonDelete_Click);
            // 
            // m_BtnClear
            // 
            this.m_BtnClear.BackColor = System.Drawing.Color.White;
            this.m_BtnClear.ForeColor = System.Drawing.Color.Black;
            this.m_BtnClear.Location = new System.Drawing.Point(182, 0);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(56, 22);
            this.m_BtnClear.TabIndex = 2;
            this.m_BtnClear.Text = "Clear";
            this.m_BtnClear.UseVisualStyleBackColor = false;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // 
            // m_TextBoxStrategyName
            // 
            this.m_TextBoxStrategyName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxStrategyName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxStrategyName.Location = new System.Drawing.Point(106, 34);
            this.m_TextBoxStrategyName.Name = "m_TextBoxStrategyName";
            this.m_TextBoxStrategyName.Size = new System.Drawing.Size(211, 21);
            this.m_TextBoxStrategyName.TabIndex = 1;
            // 
            // CFrmStrategyRelation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(365, 474);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelFooter);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmStrategyRelation";
            this.Text = "Relation";
            this.Load += new System.EventHandler(this.CFrmStrategyRelation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmStrategyRelation_KeyDown);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelBody.PerformLayout();
            this.m_GBRelations.ResumeLayout(false);
            this.m_GBConditions.ResumeLayout(false);
            this.m_PanelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelFooter;
        private System.Windows.Forms.Button m_BtnClear;
        private System.Windows.Forms.CheckedListBox m_CheckedListBoxConditions;
        private System.Windows.Forms.GroupBox m_GBConditions;
        private System.Windows.Forms.GroupBox m_GBRelations;
        private System.Windows.Forms.TextBox m_TextBoxRelations;
        private System.Windows.Forms.RadioButton m_RBAnd;
        private System.Windows.Forms.RadioButton m_RBOr;
        private System.Windows.Forms.Button m_ButtonDelete;
        private System.Windows.Forms.Button m_ButtonAdd;        
        private System.Windows.Forms.ListBox m_ListBoxRelations;
        private System.Windows.Forms.Label m_LabelStrategyName;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TextBoxStrategyName;
    }
}
