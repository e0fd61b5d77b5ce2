namespace TickerPlant_UI
{
    partial class FrmSymbolColor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSymbolColor));
            this.m_BtnLblBackColor1 = new FennoRel.CTickerPlantButton();
            this.m_BtnLblBackColor2 = new FennoRel.CTickerPlantButton();
            this.m_BtnLblBackColor4 = new FennoRel.CTickerPlantButton();
            this.m_BtnLblBackColor3 = new FennoRel.CTickerPlantButton();
            this.m_lblMin1 = new FennoRel.CTickerPlantLabel();
            this.m_lblMin2 = new FennoRel.CTickerPlantLabel();
            this.m_lblMin4 = new FennoRel.CTickerPlantLabel();
            this.m_lblMin3 = new FennoRel.CTickerPlantLabel();
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOK = new FennoRel.CTickerPlantButton();
            this.m_BtnReset = new FennoRel.CTickerPlantButton();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_UpDwnMax1 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMin1 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMin2 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMin3 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMin4 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMax5 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMax4 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMax3 = new System.Windows.Forms.NumericUpDown();
            this.m_UpDwnMax2 = new System.Windows.Forms.NumericUpDown();
            this.m_BtnLblBackColor5 = new FennoRel.CTickerPlantButton();
            this.m_BtnLblBackColor6 = new FennoRel.CTickerPlantButton();
            this.m_UpDwnMin5 = new System.Windows.Forms.NumericUpDown();
            this.cTickerPlantLabel2 = new FennoRel.CTickerPlantLabel();
            this.cTickerPlantLabel3 = new FennoRel.CTickerPlantLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin5)).BeginInit();
            this.SuspendLayout();
            // 
            // m_BtnLblBackColor1
            // 
            this.m_BtnLblBackColor1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblBackColor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnLblBackColor1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblBackColor1.Location = new System.Drawing.Point(6, 31);
            this.m_BtnLblBackColor1.Name = "m_BtnLblBackColor1";
            this.m_BtnLblBackColor1.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor1.TabIndex = 1;
            this.m_BtnLblBackColor1.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor1.Click += new System.EventHandler(this.m_BtnLblBackColor1_Click);
            // 
            // m_BtnLblBackColor2
            // 
            this.m_BtnLblBackColor2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblBackColor2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnLblBackColor2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblBackColor2.Location = new System.Drawing.Point(6, 63);
            this.m_BtnLblBackColor2.Name = "m_BtnLblBackColor2";
            this.m_BtnLblBackColor2.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor2.TabIndex = 3;
            this.m_BtnLblBackColor2.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor2.Click += new System.EventHandler(this.m_BtnLblBackColor2_Click);
            // 
            // m_BtnLblBackColor4
            // 
            this.m_BtnLblBackColor4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblBackColor4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnLblBackColor4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblBackColor4.Location = new System.Drawing.Point(6, 127);
            this.m_BtnLblBackColor4.Name = "m_BtnLblBackColor4";
            this.m_BtnLblBackColor4.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor4.TabIndex = 9;
            this.m_BtnLblBackColor4.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor4.Click += new System.EventHandler(this.m_BtnLblBackColor4_Click);
            // 
            // m_BtnLblBackColor3
            // 
            this.m_BtnLblBackColor3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblBackColor3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnLblBackColor3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblBackColor3.Location = new System.Drawing.Point(6, 95);
            this.m_BtnLblBackColor3.Name = "m_BtnLblBackColor3";
            this.m_BtnLblBackColor3.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor3.TabIndex = 6;
            this.m_BtnLblBackColor3.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor3.Click += new System.EventHandler(this.m_BtnLblBackColor3_Click);
            // 
            // m_lblMin1
            // 
            this.m_lblMin1.AutoSize = true;
            this.m_lblMin1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblMin1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblMin1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblMin1.Location = new System.Drawing.Point(133, 69);
            this.m_lblMin1.Name = "m_lblMin1";
            this.m_lblMin1.Size = new System.Drawing.Size(63, 13);
            this.m_lblMin1.TabIndex = 33;
            this.m_lblMin1.Text = ">= AND <";
            // 
            // m_lblMin2
            // 
            this.m_lblMin2.AutoSize = true;
            this.m_lblMin2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblMin2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblMin2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblMin2.Location = new System.Drawing.Point(133, 100);
            this.m_lblMin2.Name = "m_lblMin2";
            this.m_lblMin2.Size = new System.Drawing.Size(63, 13);
            this.m_lblMin2.TabIndex = 35;
            this.m_lblMin2.Text = ">= AND <";
            // 
            // m_lblMin4
            // 
            this.m_lblMin4.AutoSize = true;
            this.m_lblMin4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblMin4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblMin4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblMin4.Location = new System.Drawing.Point(133, 163);
            this.m_lblMin4.Name = "m_lblMin4";
            this.m_lblMin4.Size = new System.Drawing.Size(63, 13);
            this.m_lblMin4.TabIndex = 39;
            this.m_lblMin4.Text = ">= AND <";
            // 
            // m_lblMin3
            // 
            this.m_lblMin3.AutoSize = true;
            this.m_lblMin3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_lblMin3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblMin3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_lblMin3.Location = new System.Drawing.Point(133, 132);
            this.m_lblMin3.Name = "m_lblMin3";
            this.m_lblMin3.Size = new System.Drawing.Size(63, 13);
            this.m_lblMin3.TabIndex = 37;
            this.m_lblMin3.Text = ">= AND <";
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(114, 226);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 18;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOK
            // 
            this.m_BtnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOK.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOK.Location = new System.Drawing.Point(24, 226);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOK.TabIndex = 17;
            this.m_BtnOK.Text = "&OK";
            this.m_BtnOK.UseVisualStyleBackColor = true;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // m_BtnReset
            // 
            this.m_BtnReset.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnReset.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnReset.Location = new System.Drawing.Point(204, 226);
            this.m_BtnReset.Name = "m_BtnReset";
            this.m_BtnReset.Size = new System.Drawing.Size(67, 25);
            this.m_BtnReset.TabIndex = 19;
            this.m_BtnReset.Text = "&Reset";
            this.m_BtnReset.UseVisualStyleBackColor = false;
            this.m_BtnReset.Click += new System.EventHandler(this.m_BtnReset_Click);
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(130, 38);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(83, 13);
            this.cTickerPlantLabel1.TabIndex = 45;
            this.cTickerPlantLabel1.Text = "< (Less than)";
            // 
            // m_UpDwnMax1
            // 
            this.m_UpDwnMax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMax1.DecimalPlaces = 2;
            this.m_UpDwnMax1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMax1.Location = new System.Drawing.Point(67, 36);
            this.m_UpDwnMax1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMax1.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMax1.Name = "m_UpDwnMax1";
            this.m_UpDwnMax1.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMax1.TabIndex = 48;
            this.m_UpDwnMax1.ValueChanged += new System.EventHandler(this.m_UpDwnMax1_ValueChanged);
            // 
            // m_UpDwnMin1
            // 
            this.m_UpDwnMin1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMin1.DecimalPlaces = 2;
            this.m_UpDwnMin1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMin1.Location = new System.Drawing.Point(67, 67);
            this.m_UpDwnMin1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMin1.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMin1.Name = "m_UpDwnMin1";
            this.m_UpDwnMin1.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMin1.TabIndex = 4;
            this.m_UpDwnMin1.ValueChanged += new System.EventHandler(this.m_UpDwnMin1_ValueChanged);
            // 
            // m_UpDwnMin2
            // 
            this.m_UpDwnMin2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMin2.DecimalPlaces = 2;
            this.m_UpDwnMin2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMin2.Location = new System.Drawing.Point(67, 98);
            this.m_UpDwnMin2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMin2.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMin2.Name = "m_UpDwnMin2";
            this.m_UpDwnMin2.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMin2.TabIndex = 7;
            this.m_UpDwnMin2.ValueChanged += new System.EventHandler(this.m_UpDwnMin2_ValueChanged);
            // 
            // m_UpDwnMin3
            // 
            this.m_UpDwnMin3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMin3.DecimalPlaces = 2;
            this.m_UpDwnMin3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMin3.Location = new System.Drawing.Point(67, 129);
            this.m_UpDwnMin3.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMin3.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMin3.Name = "m_UpDwnMin3";
            this.m_UpDwnMin3.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMin3.TabIndex = 10;
            this.m_UpDwnMin3.ValueChanged += new System.EventHandler(this.m_UpDwnMin3_ValueChanged);
            // 
            // m_UpDwnMin4
            // 
            this.m_UpDwnMin4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMin4.DecimalPlaces = 2;
            this.m_UpDwnMin4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMin4.Location = new System.Drawing.Point(67, 160);
            this.m_UpDwnMin4.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMin4.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMin4.Name = "m_UpDwnMin4";
            this.m_UpDwnMin4.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMin4.TabIndex = 13;
            this.m_UpDwnMin4.ValueChanged += new System.EventHandler(this.m_UpDwnMin4_ValueChanged);
            // 
            // m_UpDwnMax5
            // 
            this.m_UpDwnMax5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMax5.DecimalPlaces = 2;
            this.m_UpDwnMax5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMax5.Location = new System.Drawing.Point(201, 163);
            this.m_UpDwnMax5.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMax5.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMax5.Name = "m_UpDwnMax5";
            this.m_UpDwnMax5.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMax5.TabIndex = 14;
            this.m_UpDwnMax5.ValueChanged += new System.EventHandler(this.m_UpDwnMax5_ValueChanged);
            // 
            // m_UpDwnMax4
            // 
            this.m_UpDwnMax4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMax4.DecimalPlaces = 2;
            this.m_UpDwnMax4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMax4.Location = new System.Drawing.Point(201, 131);
            this.m_UpDwnMax4.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMax4.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMax4.Name = "m_UpDwnMax4";
            this.m_UpDwnMax4.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMax4.TabIndex = 11;
            this.m_UpDwnMax4.ValueChanged += new System.EventHandler(this.m_UpDwnMax4_ValueChanged);
            // 
            // m_UpDwnMax3
            // 
            this.m_UpDwnMax3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMax3.DecimalPlaces = 2;
            this.m_UpDwnMax3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMax3.Location = new System.Drawing.Point(201, 99);
            this.m_UpDwnMax3.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMax3.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMax3.Name = "m_UpDwnMax3";
            this.m_UpDwnMax3.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMax3.TabIndex = 8;
            this.m_UpDwnMax3.ValueChanged += new System.EventHandler(this.m_UpDwnMax3_ValueChanged);
            // 
            // m_UpDwnMax2
            // 
            this.m_UpDwnMax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMax2.DecimalPlaces = 2;
            this.m_UpDwnMax2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMax2.Location = new System.Drawing.Point(201, 67);
            this.m_UpDwnMax2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMax2.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMax2.Name = "m_UpDwnMax2";
            this.m_UpDwnMax2.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMax2.TabIndex = 5;
            this.m_UpDwnMax2.ValueChanged += new System.EventHandler(this.m_UpDwnMax2_ValueChanged);
            // 
            // m_BtnLblBackColor5
            // 
            this.m_BtnLblBackColor5.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblBackColor5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnLblBackColor5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblBackColor5.Location = new System.Drawing.Point(6, 159);
            this.m_BtnLblBackColor5.Name = "m_BtnLblBackColor5";
            this.m_BtnLblBackColor5.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor5.TabIndex = 12;
            this.m_BtnLblBackColor5.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor5.Click += new System.EventHandler(this.m_BtnLblBackColor5_Click);
            // 
            // m_BtnLblBackColor6
            // 
            this.m_BtnLblBackColor6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblBackColor6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnLblBackColor6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblBackColor6.Location = new System.Drawing.Point(6, 191);
            this.m_BtnLblBackColor6.Name = "m_BtnLblBackColor6";
            this.m_BtnLblBackColor6.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor6.TabIndex = 15;
            this.m_BtnLblBackColor6.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor6.Click += new System.EventHandler(this.m_BtnLblBackColor6_Click);
            // 
            // m_UpDwnMin5
            // 
            this.m_UpDwnMin5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_UpDwnMin5.DecimalPlaces = 2;
            this.m_UpDwnMin5.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_UpDwnMin5.Location = new System.Drawing.Point(67, 194);
            this.m_UpDwnMin5.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.m_UpDwnMin5.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.m_UpDwnMin5.Name = "m_UpDwnMin5";
            this.m_UpDwnMin5.Size = new System.Drawing.Size(61, 20);
            this.m_UpDwnMin5.TabIndex = 16;
            this.m_UpDwnMin5.ValueChanged += new System.EventHandler(this.m_UpDwnMin5_ValueChanged);
            // 
            // cTickerPlantLabel2
            // 
            this.cTickerPlantLabel2.AutoSize = true;
            this.cTickerPlantLabel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cTickerPlantLabel2.Location = new System.Drawing.Point(130, 195);
            this.cTickerPlantLabel2.Name = "cTickerPlantLabel2";
            this.cTickerPlantLabel2.Size = new System.Drawing.Size(159, 13);
            this.cTickerPlantLabel2.TabIndex = 59;
            this.cTickerPlantLabel2.Text = ">= (Greater than Equal to)";
            // 
            // cTickerPlantLabel3
            // 
            this.cTickerPlantLabel3.AutoSize = true;
            this.cTickerPlantLabel3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantLabel3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel3.Location = new System.Drawing.Point(66, 8);
            this.cTickerPlantLabel3.Name = "cTickerPlantLabel3";
            this.cTickerPlantLabel3.Size = new System.Drawing.Size(163, 13);
            this.cTickerPlantLabel3.TabIndex = 61;
            this.cTickerPlantLabel3.Text = "Symbol ForeColor on %Chg.";
            // 
            // FrmSymbolColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 259);
            this.Controls.Add(this.cTickerPlantLabel3);
            this.Controls.Add(this.m_UpDwnMin5);
            this.Controls.Add(this.cTickerPlantLabel2);
            this.Controls.Add(this.m_BtnLblBackColor6);
            this.Controls.Add(this.m_BtnLblBackColor5);
            this.Controls.Add(this.m_UpDwnMax5);
            this.Controls.Add(this.m_UpDwnMax4);
            this.Controls.Add(this.m_UpDwnMax3);
            this.Controls.Add(this.m_UpDwnMax2);
            this.Controls.Add(this.m_UpDwnMin4);
            this.Controls.Add(this.m_UpDwnMin3);
            this.Controls.Add(this.m_UpDwnMin2);
            this.Controls.Add(this.m_UpDwnMin1);
            this.Controls.Add(this.m_UpDwnMax1);
            this.Controls.Add(this.cTickerPlantLabel1);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOK);
            this.Controls.Add(this.m_BtnReset);
            this.Controls.Add(this.m_lblMin4);
            this.Controls.Add(this.m_lblMin3);
            this.Controls.Add(this.m_lblMin2);
            this.Controls.Add(this.m_lblMin1);
            this.Controls.Add(this.m_BtnLblBackColor4);
            this.Controls.Add(this.m_BtnLblBackColor3);
            this.Controls.Add(this.m_BtnLblBackColor2);
            this.Controls.Add(this.m_BtnLblBackColor1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSymbolColor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Symbol Color";
            this.Load += new System.EventHandler(this.FrmSymbolColor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMax2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_UpDwnMin5)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FennoRel.CTickerPlantButton m_BtnLblBackColor1;
        private FennoRel.CTickerPlantButton m_BtnLblBackColor2;
        private FennoRel.CTickerPlantButton m_BtnLblBackColor4;
        private FennoRel.CTickerPlantButton m_BtnLblBackColor3;
        private FennoRel.CTickerPlantLabel m_lblMin1;
        private FennoRel.CTickerPlantLabel m_lblMin2;
        private FennoRel.CTickerPlantLabel m_lblMin4;
        private FennoRel.CTickerPlantLabel m_lblMin3;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantButton m_BtnOK;
        private FennoRel.CTickerPlantButton m_BtnReset;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel1;
        private System.Windows.Forms.NumericUpDown m_UpDwnMax1;
        private System.Windows.Forms.NumericUpDown m_UpDwnMin1;
        private System.Windows.Forms.NumericUpDown m_UpDwnMin2;
        private System.Windows.Forms.NumericUpDown m_UpDwnMin3;
        private System.Windows.Forms.NumericUpDown m_UpDwnMin4;
        private System.Windows.Forms.NumericUpDown m_UpDwnMax5;
        private System.Windows.Forms.NumericUpDown m_UpDwnMax4;
        private System.Windows.Forms.NumericUpDown m_UpDwnMax3;
        private System.Windows.Forms.NumericUpDown m_UpDwnMax2;
        private FennoRel.CTickerPlantButton m_BtnLblBackColor5;
        private FennoRel.CTickerPlantButton m_BtnLblBackColor6;
        private System.Windows.Forms.NumericUpDown m_UpDwnMin5;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel2;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel3;
    }
}
