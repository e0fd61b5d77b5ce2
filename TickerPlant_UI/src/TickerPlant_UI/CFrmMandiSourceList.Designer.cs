namespace TickerPlant_UI
{
    partial class CFrmMandiSourceList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMandiSourceList));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TPLabelAddress = new FennoRel.TickerPlantGrowLabel();
            this.TPLabelEmail = new FennoRel.CTickerPlantLabel();
            this.TPLabelFax = new FennoRel.CTickerPlantLabel();
            this.TPLabelAltContact = new FennoRel.CTickerPlantLabel();
            this.TPLabelContactNo = new FennoRel.CTickerPlantLabel();
            this.TPLabelSourceName = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel2 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel3 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel4 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel5 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel6 = new FennoRel.CTickerPlantLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.96451F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.03549F));
            this.tableLayoutPanel1.Controls.Add(this.TPLabelAddress, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TPLabelEmail, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.TPLabelFax, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TPLabelAltContact, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TPLabelContactNo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.TPLabelSourceName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cTickerPlantLabel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cTickerPlantLabel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cTickerPlantLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cTickerPlantLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.cTickerPlantLabel5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cTickerPlantLabel6, 0, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 8);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(480, 260);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // TPLabelAddress
            // 
            this.TPLabelAddress.Anchor = System.Windows.Forms.AnchorStyles.Left; 
            this.TPLabelAddress.ForeColor = System.Drawing.Color.White;
            this.TPLabelAddress.Location = new System.Drawing.Point(114, 75);
            this.TPLabelAddress.Name = "TPLabelAddress";
            this.TPLabelAddress.Size = new System.Drawing.Size(362, 13);
            this.TPLabelAddress.TabIndex = 0;
            this.TPLabelAddress.UseMnemonic = false;
            // 
            // TPLabelEmail
            // 
            this.TPLabelEmail.Anchor = System.Windows.Forms.AnchorStyles.Left; 
            this.TPLabelEmail.AutoSize = true;
            this.TPLabelEmail.BackColor = System.Drawing.Color.Black;
            this.TPLabelEmail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TPLabelEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TPLabelEmail.ForeColor = System.Drawing.Color.White;
            this.TPLabelEmail.Location = new System.Drawing.Point(114, 236);
            this.TPLabelEmail.Name = "TPLabelEmail";
            this.TPLabelEmail.Size = new System.Drawing.Size(0, 13);
            this.TPLabelEmail.TabIndex = 11;
            this.TPLabelEmail.UseMnemonic = false;
            // 
            // TPLabelFax
            // 
            this.TPLabelFax.Anchor = System.Windows.Forms.AnchorStyles.Left; 
            this.TPLabelFax.AutoSize = true;
            this.TPLabelFax.BackColor = System.Drawing.Color.Black;
            this.TPLabelFax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TPLabelFax.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TPLabelFax.ForeColor = System.Drawing.Color.White;
            this.TPLabelFax.Location = new System.Drawing.Point(114, 203);
            this.TPLabelFax.Name = "TPLabelFax";
            this.TPLabelFax.Size = new System.Drawing.Size(0, 13);
            this.TPLabelFax.TabIndex = 10;
            this.TPLabelFax.UseMnemonic = false;
            // 
            // TPLabelAltContact
            // 
            this.TPLabelAltContact.Anchor = System.Windows.Forms.AnchorStyles.Left; 
            this.TPLabelAltContact.AutoSize = true;
            this.TPLabelAltContact.BackColor = System.Drawing.Color.Black;
            this.TPLabelAltContact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TPLabelAltContact.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TPLabelAltContact.ForeColor = System.Drawing.Color.White;
            this.TPLabelAltContact.Location = new System.Drawing.Point(114, 172);
            this.TPLabelAltContact.Name = "TPLabelAltContact";
            this.TPLabelAltContact.Size = new System.Drawing.Size(0, 13);
            this.TPLabelAltContact.TabIndex = 9;
            this.TPLabelAltContact.UseMnemonic = false;
            // 
            // TPLabelContactNo
            // 
            this.TPLabelContactNo.Anchor = System.Windows.Forms.AnchorStyles.Left; 
            this.TPLabelContactNo.AutoSize = true;
            this.TPLabelContactNo.BackColor = System.Drawing.Color.Black;
            this.TPLabelContactNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TPLabelContactNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TPLabelContactNo.ForeColor = System.Drawing.Color.White;
            this.TPLabelContactNo.Location = new System.Drawing.Point(114, 141);
            this.TPLabelContactNo.Name = "TPLabelContactNo";
            this.TPLabelContactNo.Size = new System.Drawing.Size(0, 13);
            this.TPLabelContactNo.TabIndex = 8;
            this.TPLabelContactNo.UseMnemonic = false;
            // 
            // TPLabelSourceName
            // 
            this.TPLabelSourceName.Anchor = System.Windows.Forms.AnchorStyles.Left; 
            this.TPLabelSourceName.AutoSize = true;
            this.TPLabelSourceName.BackColor = System.Drawing.Color.Black;
            this.TPLabelSourceName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TPLabelSourceName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TPLabelSourceName.ForeColor = System.Drawing.Color.White;
            this.TPLabelSourceName.Location = new System.Drawing.Point(114, 9);
            this.TPLabelSourceName.Name = "TPLabelSourceName";
            this.TPLabelSourceName.Size = new System.Drawing.Size(0, 13);
            this.TPLabelSourceName.TabIndex = 7;
            this.TPLabelSourceName.UseMnemonic = false;
            // 
            // cTickerPlantLabel2
            // 
            this.cTickerPlantLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right; 
            this.cTickerPlantLabel2.AutoSize = true;
            this.cTickerPlantLabel2.BackColor = System.Drawing.Color.Black;
            this.cTickerPlantLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel2.ForeColor = System.Drawing.Color.White;
            this.cTickerPlantLabel2.Location = new System.Drawing.Point(23, 9);
            this.cTickerPlantLabel2.Name = "cTickerPlantLabel2";
            this.cTickerPlantLabel2.Size = new System.Drawing.Size(84, 13);
            this.cTickerPlantLabel2.TabIndex = 2;
            this.cTickerPlantLabel2.Text = "Source Name:";
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.Anchor = System.Windows.Forms.AnchorStyles.Right; 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.Color.Black;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel1.ForeColor = System.Drawing.Color.White;
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(51, 75);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(56, 13);
            this.cTickerPlantLabel1.TabIndex = 1;
            this.cTickerPlantLabel1.Text = "Address:";
            // 
            // cTickerPlantLabel3
            // 
            this.cTickerPlantLabel3.Anchor = System.Windows.Forms.AnchorStyles.Right; 
            this.cTickerPlantLabel3.AutoSize = true;
            this.cTickerPlantLabel3.BackColor = System.Drawing.Color.Black;
            this.cTickerPlantLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel3.ForeColor = System.Drawing.Color.White;
            this.cTickerPlantLabel3.Location = new System.Drawing.Point(53, 141);
            this.cTickerPlantLabel3.Name = "cTickerPlantLabel3";
            this.cTickerPlantLabel3.Size = new System.Drawing.Size(54, 13);
            this.cTickerPlantLabel3.TabIndex = 3;
            this.cTickerPlantLabel3.Text = "Contact:";
            // 
            // cTickerPlantLabel4
            // 
            this.cTickerPlantLabel4.Anchor = System.Windows.Forms.AnchorStyles.Right; 
            this.cTickerPlantLabel4.AutoSize = true;
            this.cTickerPlantLabel4.BackColor = System.Drawing.Color.Black;
            this.cTickerPlantLabel4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel4.ForeColor = System.Drawing.Color.White;
            this.cTickerPlantLabel4.Location = new System.Drawing.Point(34, 172);
            this.cTickerPlantLabel4.Name = "cTickerPlantLabel4";
            this.cTickerPlantLabel4.Size = new System.Drawing.Size(73, 13);
            this.cTickerPlantLabel4.TabIndex = 4;
            this.cTickerPlantLabel4.Text = "Alt Contact:";
            // 
            // cTickerPlantLabel5
            // 
            this.cTickerPlantLabel5.Anchor = System.Windows.Forms.AnchorStyles.Right; 
            this.cTickerPlantLabel5.AutoSize = true;
            this.cTickerPlantLabel5.BackColor = System.Drawing.Color.Black;
            this.cTickerPlantLabel5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel5.ForeColor = System.Drawing.Color.White;
            this.cTickerPlantLabel5.Location = new System.Drawing.Point(77, 203);
            this.cTickerPlantLabel5.Name = "cTickerPlantLabel5";
            this.cTickerPlantLabel5.Size = new System.Drawing.Size(30, 13);
            this.cTickerPlantLabel5.TabIndex = 5;
            this.cTickerPlantLabel5.Text = "Fax:";
            // 
            // cTickerPlantLabel6
            // 
            this.cTickerPlantLabel6.Anchor = System.Windows.Forms.AnchorStyles.Right; 
            this.cTickerPlantLabel6.AutoSize = true;
            this.cTickerPlantLabel6.BackColor = System.Drawing.Color.Black;
            this.cTickerPlantLabel6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel6.ForeColor = System.Drawing.Color.White;
            this.cTickerPlantLabel6.Location = new System.Drawing.Point(67, 236);
            this.cTickerPlantLabel6.Name = "cTickerPlantLabel6";
            this.cTickerPlantLabel6.Size = new System.Drawing.Size(40, 13);
            this.cTickerPlantLabel6.TabIndex = 6;
            this.cTickerPlantLabel6.Text = "Email:";
            // 
            // CFrmMandiSourceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(504, 296);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmMandiSourceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mandi - SourceList";
            this.Load += new System.EventHandler(this.CFrmSourceList_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel2;
        private FennoRel.TickerPlantGrowLabel TPLabelAddress;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel1;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel3;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel4;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel5;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel6;
        private FennoRel.CTickerPlantLabel TPLabelEmail;
        private FennoRel.CTickerPlantLabel TPLabelFax;
        private FennoRel.CTickerPlantLabel TPLabelAltContact;
        private FennoRel.CTickerPlantLabel TPLabelContactNo;
        private FennoRel.CTickerPlantLabel TPLabelSourceName;
    }
}
