namespace FennoRel
{
    partial class CalanderControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Mainpanel = new System.Windows.Forms.Panel();
            this.m_CurrentDatePanel = new System.Windows.Forms.Panel();
            this.m_TodaysDatelabel = new System.Windows.Forms.Label();
            this.m_CurrentDatelabel = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.m_panel35 = new System.Windows.Forms.Panel();
            this.m_label35 = new System.Windows.Forms.Label();
            this.m_panel34 = new System.Windows.Forms.Panel();
            this.m_label34 = new System.Windows.Forms.Label();
            this.m_panel33 = new System.Windows.Forms.Panel();
            this.m_label33 = new System.Windows.Forms.Label();
            this.m_panel32 = new System.Windows.Forms.Panel();
            this.m_label32 = new System.Windows.Forms.Label();
            this.m_panel31 = new System.Windows.Forms.Panel();
            this.m_label31 = new System.Windows.Forms.Label();
            this.m_panel30 = new System.Windows.Forms.Panel();
            this.m_label30 = new System.Windows.Forms.Label();
            this.m_panel29 = new System.Windows.Forms.Panel();
            this.m_label29 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.m_panel28 = new System.Windows.Forms.Panel();
            this.m_label28 = new System.Windows.Forms.Label();
            this.m_panel27 = new System.Windows.Forms.Panel();
            this.m_label27 = new System.Windows.Forms.Label();
            this.m_panel26 = new System.Windows.Forms.Panel();
            this.m_label26 = new System.Windows.Forms.Label();
            this.m_panel25 = new System.Windows.Forms.Panel();
            this.m_label25 = new System.Windows.Forms.Label();
            this.m_panel24 = new System.Windows.Forms.Panel();
            this.m_label24 = new System.Windows.Forms.Label();
            this.m_panel23 = new System.Windows.Forms.Panel();
            this.m_label23 = new System.Windows.Forms.Label();
            this.m_panel22 = new System.Windows.Forms.Panel();
            this.m_label22 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.m_panel21 = new System.Windows.Forms.Panel();
            this.m_label21 = new System.Windows.Forms.Label();
            this.m_panel20 = new System.Windows.Forms.Panel();
            this.m_label20 = new System.Windows.Forms.Label();
            this.m_panel19 = new System.Windows.Forms.Panel();
            this.m_label19 = new System.Windows.Forms.Label();
            this.m_panel18 = new System.Windows.Forms.Panel();
            this.m_label18 = new System.Windows.Forms.Label();
            this.m_panel17 = new System.Windows.Forms.Panel();
            this.m_label17 = new System.Windows.Forms.Label();
            this.m_panel16 = new System.Windows.Forms.Panel();
            this.m_label16 = new System.Windows.Forms.Label();
            this.m_panel15 = new System.Windows.Forms.Panel();
            this.m_label15 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.m_panel14 = new System.Windows.Forms.Panel();
            this.m_label14 = new System.Windows.Forms.Label();
            this.m_panel13 = new System.Windows.Forms.Panel();
            this.m_label13 = new System.Windows.Forms.Label();
            this.m_panel12 = new System.Windows.Forms.Panel();
            this.m_label12 = new System.Windows.Forms.Label();
            this.m_panel11 = new System.Windows.Forms.Panel();
            this.m_label11 = new System.Windows.Forms.Label();
            this.m_panel10 = new System.Windows.Forms.Panel();
            this.m_label10 = new System.Windows.Forms.Label();
            this.m_panel9 = new System.Windows.Forms.Panel();
            this.m_label9 = new System.Windows.Forms.Label();
            this.m_panel8 = new System.Windows.Forms.Panel();
            this.m_label8 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.m_panel7 = new System.Windows.Forms.Panel();
            this.m_label7 = new System.Windows.Forms.Label();
            this.m_panel6 = new System.Windows.Forms.Panel();
            this.m_label6 = new System.Windows.Forms.Label();
            this.m_panel5 = new System.Windows.Forms.Panel();
            this.m_label5 = new System.Windows.Forms.Label();
            this.m_panel4 = new System.Windows.Forms.Panel();
            this.m_label4 = new System.Windows.Forms.Label();
            this.m_panel3 = new System.Windows.Forms.Panel();
            this.m_label3 = new System.Windows.Forms.Label();
            this.m_panel2 = new System.Windows.Forms.Panel();
            this.m_label2 = new System.Windows.Forms.Label();
            this.m_panel1 = new System.Windows.Forms.Panel();
            this.m_label1 = new System.Windows.Forms.Label();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.m_PanelChild7 = new System.Windows.Forms.Panel();
            this.m_labelSaturday = new System.Windows.Forms.Label();
            this.m_PanelChild6 = new System.Windows.Forms.Panel();
            this.m_labelFriday = new System.Windows.Forms.Label();
            this.m_PanelChild5 = new System.Windows.Forms.Panel();
            this.m_labelThu = new System.Windows.Forms.Label();
            this.m_PanelChild4 = new System.Windows.Forms.Panel();
            this.m_labelWednesday = new System.Windows.Forms.Label();
            this.m_PanelChild3 = new System.Windows.Forms.Panel();
            this.m_labelTuesday = new System.Windows.Forms.Label();
            this.m_PanelChild2 = new System.Windows.Forms.Panel();
            this.m_labelMonday = new System.Windows.Forms.Label();
            this.m_PanelChild1 = new System.Windows.Forms.Panel();
            this.m_labelSunday = new System.Windows.Forms.Label();
            this.m_DatePickerpanel = new System.Windows.Forms.Panel();
            this.m_Close = new System.Windows.Forms.Button();
            this.m_Datelabel = new System.Windows.Forms.Label();
            this.m_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.m_BtnDecrement = new System.Windows.Forms.Button();
            this.m_BtnIncrement = new System.Windows.Forms.Button();
            this.m_Mainpanel.SuspendLayout();
            this.m_CurrentDatePanel.SuspendLayout();
            this.panel35.SuspendLayout();
            this.m_panel35.SuspendLayout();
            this.m_panel34.SuspendLayout();
            this.m_panel33.SuspendLayout();
            this.m_panel32.SuspendLayout();
            this.m_panel31.SuspendLayout();
            this.m_panel30.SuspendLayout();
            this.m_panel29.SuspendLayout();
            this.panel27.SuspendLayout();
            this.m_panel28.SuspendLayout();
            this.m_panel27.SuspendLayout();
            this.m_panel26.SuspendLayout();
            this.m_panel25.SuspendLayout();
            this.m_panel24.SuspendLayout();
            this.m_panel23.SuspendLayout();
            this.m_panel22.SuspendLayout();
            this.panel19.SuspendLayout();
            this.m_panel21.SuspendLayout();
            this.m_panel20.SuspendLayout();
            this.m_panel19.SuspendLayout();
            this.m_panel18.SuspendLayout();
            this.m_panel17.SuspendLayout();
            this.m_panel16.SuspendLayout();
            this.m_panel15.SuspendLayout();
            this.panel11.SuspendLayout();
            this.m_panel14.SuspendLayout();
            this.m_panel13.SuspendLayout();
            this.m_panel12.SuspendLayout();
            this.m_panel11.SuspendLayout();
            this.m_panel10.SuspendLayout();
            this.m_panel9.SuspendLayout();
            this.m_panel8.SuspendLayout();
            this.panel3.SuspendLayout();
            this.m_panel7.SuspendLayout();
            this.m_panel6.SuspendLayout();
            this.m_panel5.SuspendLayout();
            this.m_panel4.SuspendLayout();
            this.m_panel3.SuspendLayout();
            this.m_panel2.SuspendLayout();
            this.m_panel1.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.m_PanelChild7.SuspendLayout();
            this.m_PanelChild6.SuspendLayout();
            this.m_PanelChild5.SuspendLayout();
            this.m_PanelChild4.SuspendLayout();
            this.m_PanelChild3.SuspendLayout();
            this.m_PanelChild2.SuspendLayout();
            this.m_PanelChild1.SuspendLayout();
            this.m_DatePickerpanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_Mainpanel
            // 
            this.m_Mainpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_Mainpanel.Controls.Add(this.m_CurrentDatePanel);
            this.m_Mainpanel.Controls.Add(this.panel35);
            this.m_Mainpanel.Controls.Add(this.panel27);
            this.m_Mainpanel.Controls.Add(this.panel19);
            this.m_Mainpanel.Controls.Add(this.panel11);
            this.m_Mainpanel.Controls.Add(this.panel3);
            this.m_Mainpanel.Controls.Add(this.Panel1);
            this.m_Mainpanel.Location = new System.Drawing.Point(0, 25);
            this.m_Mainpanel.Name = "m_Mainpanel";
            this.m_Mainpanel.Padding = new System.Windows.Forms.Padding(3);
            this.m_Mainpanel.Size = new System.Drawing.Size(212, 195);
            this.m_Mainpanel.TabIndex = 0;
            // 
            // m_CurrentDatePanel
            // 
            this.m_CurrentDatePanel.Controls.Add(this.m_TodaysDatelabel);
            this.m_CurrentDatePanel.Controls.Add(this.m_CurrentDatelabel);
            this.m_CurrentDatePanel.Location = new System.Drawing.Point(-2, 175);
            this.m_CurrentDatePanel.Name = "m_CurrentDatePanel";
            this.m_CurrentDatePanel.Size = new System.Drawing.Size(213, 20);
            this.m_CurrentDatePanel.TabIndex = 8;
            // 
            // m_TodaysDatelabel
            // 
            this.m_TodaysDatelabel.AutoSize = true;
            this.m_TodaysDatelabel.BackColor = System.Drawing.SystemColors.Control;
            this.m_TodaysDatelabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TodaysDatelabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TodaysDatelabel.Location = new System.Drawing.Point(57, 2);
            this.m_TodaysDatelabel.Name = "m_TodaysDatelabel";
            this.m_TodaysDatelabel.Size = new System.Drawing.Size(42, 13);
            this.m_TodaysDatelabel.TabIndex = 1;
            this.m_TodaysDatelabel.Text = "Today";
            // 
            // m_CurrentDatelabel
            // 
            this.m_CurrentDatelabel.AutoSize = true;
            this.m_CurrentDatelabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CurrentDatelabel.ForeColor = System.Drawing.SystemColors.MenuText;
            this.m_CurrentDatelabel.Location = new System.Drawing.Point(103, 2);
            this.m_CurrentDatelabel.Name = "m_CurrentDatelabel";
            this.m_CurrentDatelabel.Size = new System.Drawing.Size(63, 13);
            this.m_CurrentDatelabel.TabIndex = 0;
            this.m_CurrentDatelabel.Text = "16/08/2014";
            this.m_CurrentDatelabel.Click += new System.EventHandler(this.m_CurrentDatelabel_Click_1);
            // 
            // panel35
            // 
            this.panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel35.Controls.Add(this.m_panel35);
            this.panel35.Controls.Add(this.m_panel34);
            this.panel35.Controls.Add(this.m_panel33);
            this.panel35.Controls.Add(this.m_panel32);
            this.panel35.Controls.Add(this.m_panel31);
            this.panel35.Controls.Add(this.m_panel30);
            this.panel35.Controls.Add(this.m_panel29);
            this.panel35.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel35.Location = new System.Drawing.Point(3, 143);
            this.panel35.Name = "panel35";
            this.panel35.Size = new System.Drawing.Size(204, 30);
            this.panel35.TabIndex = 5;
            // 
            // m_panel35
            // 
            this.m_panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel35.Controls.Add(this.m_label35);
            this.m_panel35.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel35.Location = new System.Drawing.Point(180, 0);
            this.m_panel35.Name = "m_panel35";
            this.m_panel35.Size = new System.Drawing.Size(30, 28);
            this.m_panel35.TabIndex = 13;
            this.m_panel35.Click += new System.EventHandler(this.m_panel35_Click);
            // 
            // m_label35
            // 
            this.m_label35.AutoSize = true;
            this.m_label35.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label35.Location = new System.Drawing.Point(0, 0);
            this.m_label35.Name = "m_label35";
            this.m_label35.Padding = new System.Windows.Forms.Padding(2);
            this.m_label35.Size = new System.Drawing.Size(21, 16);
            this.m_label35.TabIndex = 4;
            this.m_label35.Text = "35";
            this.m_label35.Click += new System.EventHandler(this.m_label35_Click);
            // 
            // m_panel34
            // 
            this.m_panel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel34.Controls.Add(this.m_label34);
            this.m_panel34.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel34.Location = new System.Drawing.Point(150, 0);
            this.m_panel34.Name = "m_panel34";
            this.m_panel34.Size = new System.Drawing.Size(30, 28);
            this.m_panel34.TabIndex = 12;
            this.m_panel34.Click += new System.EventHandler(this.m_panel34_Click);
            // 
            // m_label34
            // 
            this.m_label34.AutoSize = true;
            this.m_label34.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label34.Location = new System.Drawing.Point(0, 0);
            this.m_label34.Name = "m_label34";
            this.m_label34.Padding = new System.Windows.Forms.Padding(2);
            this.m_label34.Size = new System.Drawing.Size(21, 16);
            this.m_label34.TabIndex = 4;
            this.m_label34.Text = "34";
            this.m_label34.Click += new System.EventHandler(this.m_label34_Click);
            // 
            // m_panel33
            // 
            this.m_panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel33.Controls.Add(this.m_label33);
            this.m_panel33.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel33.Location = new System.Drawing.Point(120, 0);
            this.m_panel33.Name = "m_panel33";
            this.m_panel33.Size = new System.Drawing.Size(30, 28);
            this.m_panel33.TabIndex = 11;
            this.m_panel33.Click += new System.EventHandler(this.m_panel33_Click);
            // 
            // m_label33
            // 
            this.m_label33.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.m_label33.AutoSize = true;
            this.m_label33.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label33.Location = new System.Drawing.Point(0, 0);
            this.m_label33.Name = "m_label33";
            this.m_label33.Padding = new System.Windows.Forms.Padding(2);
            this.m_label33.Size = new System.Drawing.Size(21, 16);
            this.m_label33.TabIndex = 4;
            this.m_label33.Text = "33";
            this.m_label33.Click += new System.EventHandler(this.m_label33_Click);
            // 
            // m_panel32
            // 
            this.m_panel32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel32.Controls.Add(this.m_label32);
            this.m_panel32.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel32.Location = new System.Drawing.Point(90, 0);
            this.m_panel32.Name = "m_panel32";
            this.m_panel32.Size = new System.Drawing.Size(30, 28);
            this.m_panel32.TabIndex = 10;
            this.m_panel32.Click += new System.EventHandler(this.m_panel32_Click);
            // 
            // m_label32
            // 
            this.m_label32.AutoSize = true;
            this.m_label32.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label32.Location = new System.Drawing.Point(0, 0);
            this.m_label32.Name = "m_label32";
            this.m_label32.Padding = new System.Windows.Forms.Padding(2);
            this.m_label32.Size = new System.Drawing.Size(21, 16);
            this.m_label32.TabIndex = 4;
            this.m_label32.Text = "32";
            this.m_label32.Click += new System.EventHandler(this.m_label32_Click);
            // 
            // m_panel31
            // 
            this.m_panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel31.Controls.Add(this.m_label31);
            this.m_panel31.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel31.Location = new System.Drawing.Point(60, 0);
            this.m_panel31.Name = "m_panel31";
            this.m_panel31.Size = new System.Drawing.Size(30, 28);
            this.m_panel31.TabIndex = 9;
            this.m_panel31.Click += new System.EventHandler(this.m_panel31_Click);
            // 
            // m_label31
            // 
            this.m_label31.AutoSize = true;
            this.m_label31.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label31.Location = new System.Drawing.Point(0, 0);
            this.m_label31.Name = "m_label31";
            this.m_label31.Padding = new System.Windows.Forms.Padding(2);
            this.m_label31.Size = new System.Drawing.Size(21, 16);
            this.m_label31.TabIndex = 3;
            this.m_label31.Text = "31";
            this.m_label31.Click += new System.EventHandler(this.m_label31_Click);
            // 
            // m_panel30
            // 
            this.m_panel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel30.Controls.Add(this.m_label30);
            this.m_panel30.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel30.Location = new System.Drawing.Point(30, 0);
            this.m_panel30.Name = "m_panel30";
            this.m_panel30.Size = new System.Drawing.Size(30, 28);
            this.m_panel30.TabIndex = 8;
            this.m_panel30.Click += new System.EventHandler(this.m_panel30_Click);
            // 
            // m_label30
            // 
            this.m_label30.AutoSize = true;
            this.m_label30.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label30.Location = new System.Drawing.Point(0, 0);
            this.m_label30.Name = "m_label30";
            this.m_label30.Padding = new System.Windows.Forms.Padding(2);
            this.m_label30.Size = new System.Drawing.Size(21, 16);
            this.m_label30.TabIndex = 2;
            this.m_label30.Text = "30";
            this.m_label30.Click += new System.EventHandler(this.m_label30_Click);
            // 
            // m_panel29
            // 
            this.m_panel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel29.Controls.Add(this.m_label29);
            this.m_panel29.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel29.Location = new System.Drawing.Point(0, 0);
            this.m_panel29.Name = "m_panel29";
            this.m_panel29.Size = new System.Drawing.Size(30, 28);
            this.m_panel29.TabIndex = 7;
            this.m_panel29.Paint += new System.Windows.Forms.PaintEventHandler(this.m_panel29_Paint);
            this.m_panel29.Click += new System.EventHandler(this.m_panel29_Click);
            // 
            // m_label29
            // 
            this.m_label29.AutoSize = true;
            this.m_label29.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label29.Location = new System.Drawing.Point(0, 0);
            this.m_label29.Name = "m_label29";
            this.m_label29.Padding = new System.Windows.Forms.Padding(2);
            this.m_label29.Size = new System.Drawing.Size(21, 16);
            this.m_label29.TabIndex = 1;
            this.m_label29.Text = "29";
            this.m_label29.Click += new System.EventHandler(this.m_label29_Click);
            // 
            // panel27
            // 
            this.panel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel27.Controls.Add(this.m_panel28);
            this.panel27.Controls.Add(this.m_panel27);
            this.panel27.Controls.Add(this.m_panel26);
            this.panel27.Controls.Add(this.m_panel25);
            this.panel27.Controls.Add(this.m_panel24);
            this.panel27.Controls.Add(this.m_panel23);
            this.panel27.Controls.Add(this.m_panel22);
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Location = new System.Drawing.Point(3, 113);
            this.panel27.Name = "panel27";
            this.panel27.Size = new System.Drawing.Size(204, 30);
            this.panel27.TabIndex = 4;
            // 
            // m_panel28
            // 
            this.m_panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel28.Controls.Add(this.m_label28);
            this.m_panel28.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel28.Location = new System.Drawing.Point(180, 0);
            this.m_panel28.Name = "m_panel28";
            this.m_panel28.Size = new System.Drawing.Size(30, 28);
            this.m_panel28.TabIndex = 13;
            this.m_panel28.Click += new System.EventHandler(this.m_panel28_Click);
            // 
            // m_label28
            // 
            this.m_label28.AutoSize = true;
            this.m_label28.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label28.Location = new System.Drawing.Point(0, 0);
            this.m_label28.Name = "m_label28";
            this.m_label28.Padding = new System.Windows.Forms.Padding(2);
            this.m_label28.Size = new System.Drawing.Size(21, 16);
            this.m_label28.TabIndex = 4;
            this.m_label28.Text = "28";
            this.m_label28.Click += new System.EventHandler(this.m_label28_Click);
            // 
            // m_panel27
            // 
            this.m_panel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel27.Controls.Add(this.m_label27);
            this.m_panel27.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel27.Location = new System.Drawing.Point(150, 0);
            this.m_panel27.Name = "m_panel27";
            this.m_panel27.Size = new System.Drawing.Size(30, 28);
            this.m_panel27.TabIndex = 12;
            this.m_panel27.Click += new System.EventHandler(this.m_panel27_Click);
            // 
            // m_label27
            // 
            this.m_label27.AutoSize = true;
            this.m_label27.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label27.Location = new System.Drawing.Point(0, 0);
            this.m_label27.Name = "m_label27";
            this.m_label27.Padding = new System.Windows.Forms.Padding(2);
            this.m_label27.Size = new System.Drawing.Size(21, 16);
            this.m_label27.TabIndex = 4;
            this.m_label27.Text = "27";
            this.m_label27.Click += new System.EventHandler(this.m_label27_Click);
            // 
            // m_panel26
            // 
            this.m_panel26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel26.Controls.Add(this.m_label26);
            this.m_panel26.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel26.Location = new System.Drawing.Point(120, 0);
            this.m_panel26.Name = "m_panel26";
            this.m_panel26.Size = new System.Drawing.Size(30, 28);
            this.m_panel26.TabIndex = 11;
            this.m_panel26.Click += new System.EventHandler(this.m_panel26_Click);
            // 
            // m_label26
            // 
            this.m_label26.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.m_label26.AutoSize = true;
            this.m_label26.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label26.Location = new System.Drawing.Point(0, 0);
            this.m_label26.Name = "m_label26";
            this.m_label26.Padding = new System.Windows.Forms.Padding(2);
            this.m_label26.Size = new System.Drawing.Size(21, 16);
            this.m_label26.TabIndex = 4;
            this.m_label26.Text = "26";
            this.m_label26.Click += new System.EventHandler(this.m_label26_Click);
            // 
            // m_panel25
            // 
            this.m_panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel25.Controls.Add(this.m_label25);
            this.m_panel25.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel25.Location = new System.Drawing.Point(90, 0);
            this.m_panel25.Name = "m_panel25";
            this.m_panel25.Size = new System.Drawing.Size(30, 28);
            this.m_panel25.TabIndex = 10;
            this.m_panel25.Click += new System.EventHandler(this.m_panel25_Click);
            // 
            // m_label25
            // 
            this.m_label25.AutoSize = true;
            this.m_label25.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label25.Location = new System.Drawing.Point(0, 0);
            this.m_label25.Name = "m_label25";
            this.m_label25.Padding = new System.Windows.Forms.Padding(2);
            this.m_label25.Size = new System.Drawing.Size(21, 16);
            this.m_label25.TabIndex = 4;
            this.m_label25.Text = "25";
            this.m_label25.Click += new System.EventHandler(this.m_label25_Click);
            // 
            // m_panel24
            // 
            this.m_panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel24.Controls.Add(this.m_label24);
            this.m_panel24.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel24.Location = new System.Drawing.Point(60, 0);
            this.m_panel24.Name = "m_panel24";
            this.m_panel24.Size = new System.Drawing.Size(30, 28);
            this.m_panel24.TabIndex = 9;
            this.m_panel24.Click += new System.EventHandler(this.m_panel24_Click);
            // 
            // m_label24
            // 
            this.m_label24.AutoSize = true;
            this.m_label24.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label24.Location = new System.Drawing.Point(0, 0);
            this.m_label24.Name = "m_label24";
            this.m_label24.Padding = new System.Windows.Forms.Padding(2);
            this.m_label24.Size = new System.Drawing.Size(21, 16);
            this.m_label24.TabIndex = 3;
            this.m_label24.Text = "24";
            this.m_label24.Click += new System.EventHandler(this.m_label24_Click);
            // 
            // m_panel23
            // 
            this.m_panel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel23.Controls.Add(this.m_label23);
            this.m_panel23.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel23.Location = new System.Drawing.Point(30, 0);
            this.m_panel23.Name = "m_panel23";
            this.m_panel23.Size = new System.Drawing.Size(30, 28);
            this.m_panel23.TabIndex = 8;
            this.m_panel23.Click += new System.EventHandler(this.m_panel23_Click);
            // 
            // m_label23
            // 
            this.m_label23.AutoSize = true;
            this.m_label23.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label23.Location = new System.Drawing.Point(0, 0);
            this.m_label23.Name = "m_label23";
            this.m_label23.Padding = new System.Windows.Forms.Padding(2);
            this.m_label23.Size = new System.Drawing.Size(21, 16);
            this.m_label23.TabIndex = 2;
            this.m_label23.Text = "23";
            this.m_label23.Click += new System.EventHandler(this.m_label23_Click);
            // 
            // m_panel22
            // 
            this.m_panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel22.Controls.Add(this.m_label22);
            this.m_panel22.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel22.Location = new System.Drawing.Point(0, 0);
            this.m_panel22.Name = "m_panel22";
            this.m_panel22.Size = new System.Drawing.Size(30, 28);
            this.m_panel22.TabIndex = 7;
            this.m_panel22.Click += new System.EventHandler(this.m_panel22_Click);
            // 
            // m_label22
            // 
            this.m_label22.AutoSize = true;
            this.m_label22.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label22.Location = new System.Drawing.Point(0, 0);
            this.m_label22.Name = "m_label22";
            this.m_label22.Padding = new System.Windows.Forms.Padding(2);
            this.m_label22.Size = new System.Drawing.Size(21, 16);
            this.m_label22.TabIndex = 1;
            this.m_label22.Text = "22";
            this.m_label22.Click += new System.EventHandler(this.m_label22_Click);
            // 
            // panel19
            // 
            this.panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel19.Controls.Add(this.m_panel21);
            this.panel19.Controls.Add(this.m_panel20);
            this.panel19.Controls.Add(this.m_panel19);
            this.panel19.Controls.Add(this.m_panel18);
            this.panel19.Controls.Add(this.m_panel17);
            this.panel19.Controls.Add(this.m_panel16);
            this.panel19.Controls.Add(this.m_panel15);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(3, 83);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(204, 30);
            this.panel19.TabIndex = 3;
            // 
            // m_panel21
            // 
            this.m_panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel21.Controls.Add(this.m_label21);
            this.m_panel21.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel21.Location = new System.Drawing.Point(180, 0);
            this.m_panel21.Name = "m_panel21";
            this.m_panel21.Size = new System.Drawing.Size(30, 28);
            this.m_panel21.TabIndex = 13;
            this.m_panel21.Click += new System.EventHandler(this.m_panel21_Click);
            // 
            // m_label21
            // 
            this.m_label21.AutoSize = true;
            this.m_label21.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label21.Location = new System.Drawing.Point(0, 0);
            this.m_label21.Name = "m_label21";
            this.m_label21.Padding = new System.Windows.Forms.Padding(2);
            this.m_label21.Size = new System.Drawing.Size(21, 16);
            this.m_label21.TabIndex = 4;
            this.m_label21.Text = "21";
            this.m_label21.Click += new System.EventHandler(this.m_label21_Click);
            // 
            // m_panel20
            // 
            this.m_panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel20.Controls.Add(this.m_label20);
            this.m_panel20.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_panel20.Location = new System.Drawing.Point(150, 0);
            this.m_panel20.Name = "m_panel20";
            this.m_panel20.Size = new System.Drawing.Size(30, 28);
            this.m_panel20.TabIndex = 12;
            this.m_panel20.Click += new System.EventHandler(this.m_panel20_Click);
            // 
            // m_label20
            // 
            this.m_label20.AutoSize = true;
            this.m_label20.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label20.Location = new System.Drawing.Point(0, 0);
            this.m_label20.Name = "m_label20";
            this.m_label20.Padding = new System.Windows.Forms.Padding(2);
            this.m_label20.Size = new System.Drawing.Size(21, 16);
            this.m_label20.TabIndex = 4;
            this.m_label20.Text = "20";
            this.m_label20.Click += new System.EventHandler(this.m_label20_Click);
            // 
            // m_panel19
            // 
            this.m_panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel19.Controls.Add(this.m_label19);
            this.m_panel19.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel19.Location = new System.Drawing.Point(120, 0);
            this.m_panel19.Name = "m_panel19";
            this.m_panel19.Size = new System.Drawing.Size(30, 28);
            this.m_panel19.TabIndex = 11;
            this.m_panel19.Click += new System.EventHandler(this.m_panel19_Click);
            // 
            // m_label19
            // 
            this.m_label19.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.m_label19.AutoSize = true;
            this.m_label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label19.Location = new System.Drawing.Point(0, 0);
            this.m_label19.Name = "m_label19";
            this.m_label19.Padding = new System.Windows.Forms.Padding(2);
            this.m_label19.Size = new System.Drawing.Size(21, 16);
            this.m_label19.TabIndex = 4;
            this.m_label19.Text = "19";
            this.m_label19.Click += new System.EventHandler(this.m_label19_Click);
            // 
            // m_panel18
            // 
            this.m_panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel18.Controls.Add(this.m_label18);
            this.m_panel18.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel18.Location = new System.Drawing.Point(90, 0);
            this.m_panel18.Name = "m_panel18";
            this.m_panel18.Size = new System.Drawing.Size(30, 28);
            this.m_panel18.TabIndex = 10;
            this.m_panel18.Click += new System.EventHandler(this.m_panel18_Click);
            // 
            // m_label18
            // 
            this.m_label18.AutoSize = true;
            this.m_label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label18.Location = new System.Drawing.Point(0, 0);
            this.m_label18.Name = "m_label18";
            this.m_label18.Padding = new System.Windows.Forms.Padding(2);
            this.m_label18.Size = new System.Drawing.Size(21, 16);
            this.m_label18.TabIndex = 4;
            this.m_label18.Text = "18";
            this.m_label18.Click += new System.EventHandler(this.m_label18_Click);
            // 
            // m_panel17
            // 
            this.m_panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel17.Controls.Add(this.m_label17);
            this.m_panel17.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel17.Location = new System.Drawing.Point(60, 0);
            this.m_panel17.Name = "m_panel17";
            this.m_panel17.Size = new System.Drawing.Size(30, 28);
            this.m_panel17.TabIndex = 9;
            this.m_panel17.Click += new System.EventHandler(this.m_panel17_Click);
            // 
            // m_label17
            // 
            this.m_label17.AutoSize = true;
            this.m_label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label17.Location = new System.Drawing.Point(0, 0);
            this.m_label17.Name = "m_label17";
            this.m_label17.Padding = new System.Windows.Forms.Padding(2);
            this.m_label17.Size = new System.Drawing.Size(21, 16);
            this.m_label17.TabIndex = 3;
            this.m_label17.Text = "17";
            this.m_label17.Click += new System.EventHandler(this.m_label17_Click);
            // 
            // m_panel16
            // 
            this.m_panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel16.Controls.Add(this.m_label16);
            this.m_panel16.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel16.Location = new System.Drawing.Point(30, 0);
            this.m_panel16.Name = "m_panel16";
            this.m_panel16.Size = new System.Drawing.Size(30, 28);
            this.m_panel16.TabIndex = 8;
            this.m_panel16.Click += new System.EventHandler(this.m_panel16_Click);
            // 
            // m_label16
            // 
            this.m_label16.AutoSize = true;
            this.m_label16.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label16.Location = new System.Drawing.Point(0, 0);
            this.m_label16.Name = "m_label16";
            this.m_label16.Padding = new System.Windows.Forms.Padding(2);
            this.m_label16.Size = new System.Drawing.Size(21, 16);
            this.m_label16.TabIndex = 2;
            this.m_label16.Text = "16";
            this.m_label16.Click += new System.EventHandler(this.m_label16_Click);
            // 
            // m_panel15
            // 
            this.m_panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel15.Controls.Add(this.m_label15);
            this.m_panel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel15.Location = new System.Drawing.Point(0, 0);
            this.m_panel15.Name = "m_panel15";
            this.m_panel15.Size = new System.Drawing.Size(30, 28);
            this.m_panel15.TabIndex = 7;
            this.m_panel15.Click += new System.EventHandler(this.m_panel15_Click);
            // 
            // m_label15
            // 
            this.m_label15.AutoSize = true;
            this.m_label15.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label15.Location = new System.Drawing.Point(0, 0);
            this.m_label15.Name = "m_label15";
            this.m_label15.Padding = new System.Windows.Forms.Padding(2);
            this.m_label15.Size = new System.Drawing.Size(21, 16);
            this.m_label15.TabIndex = 1;
            this.m_label15.Text = "15";
            this.m_label15.Click += new System.EventHandler(this.m_label15_Click);
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.m_panel14);
            this.panel11.Controls.Add(this.m_panel13);
            this.panel11.Controls.Add(this.m_panel12);
            this.panel11.Controls.Add(this.m_panel11);
            this.panel11.Controls.Add(this.m_panel10);
            this.panel11.Controls.Add(this.m_panel9);
            this.panel11.Controls.Add(this.m_panel8);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(3, 53);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(204, 30);
            this.panel11.TabIndex = 2;
            // 
            // m_panel14
            // 
            this.m_panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel14.Controls.Add(this.m_label14);
            this.m_panel14.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel14.Location = new System.Drawing.Point(180, 0);
            this.m_panel14.Name = "m_panel14";
            this.m_panel14.Size = new System.Drawing.Size(30, 28);
            this.m_panel14.TabIndex = 13;
            this.m_panel14.Click += new System.EventHandler(this.m_panel14_Click);
            // 
            // m_label14
            // 
            this.m_label14.AutoSize = true;
            this.m_label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label14.Location = new System.Drawing.Point(0, 0);
            this.m_label14.Name = "m_label14";
            this.m_label14.Padding = new System.Windows.Forms.Padding(2);
            this.m_label14.Size = new System.Drawing.Size(21, 16);
            this.m_label14.TabIndex = 4;
            this.m_label14.Text = "14";
            this.m_label14.Click += new System.EventHandler(this.m_label14_Click);
            // 
            // m_panel13
            // 
            this.m_panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel13.Controls.Add(this.m_label13);
            this.m_panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel13.Location = new System.Drawing.Point(150, 0);
            this.m_panel13.Name = "m_panel13";
            this.m_panel13.Size = new System.Drawing.Size(30, 28);
            this.m_panel13.TabIndex = 12;
            this.m_panel13.Click += new System.EventHandler(this.m_panel13_Click);
            // 
            // m_label13
            // 
            this.m_label13.AutoSize = true;
            this.m_label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label13.Location = new System.Drawing.Point(0, 0);
            this.m_label13.Name = "m_label13";
            this.m_label13.Padding = new System.Windows.Forms.Padding(2);
            this.m_label13.Size = new System.Drawing.Size(21, 16);
            this.m_label13.TabIndex = 4;
            this.m_label13.Text = "13";
            this.m_label13.Click += new System.EventHandler(this.m_label13_Click);
            // 
            // m_panel12
            // 
            this.m_panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel12.Controls.Add(this.m_label12);
            this.m_panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel12.Location = new System.Drawing.Point(120, 0);
            this.m_panel12.Name = "m_panel12";
            this.m_panel12.Size = new System.Drawing.Size(30, 28);
            this.m_panel12.TabIndex = 11;
            this.m_panel12.Click += new System.EventHandler(this.m_panel12_Click);
            // 
            // m_label12
            // 
            this.m_label12.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.m_label12.AutoSize = true;
            this.m_label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label12.Location = new System.Drawing.Point(0, 0);
            this.m_label12.Name = "m_label12";
            this.m_label12.Padding = new System.Windows.Forms.Padding(2);
            this.m_label12.Size = new System.Drawing.Size(21, 16);
            this.m_label12.TabIndex = 4;
            this.m_label12.Text = "12";
            this.m_label12.Click += new System.EventHandler(this.m_label12_Click);
            // 
            // m_panel11
            // 
            this.m_panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel11.Controls.Add(this.m_label11);
            this.m_panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel11.Location = new System.Drawing.Point(90, 0);
            this.m_panel11.Name = "m_panel11";
            this.m_panel11.Size = new System.Drawing.Size(30, 28);
            this.m_panel11.TabIndex = 10;
            this.m_panel11.Click += new System.EventHandler(this.m_panel11_Click);
            // 
            // m_label11
            // 
            this.m_label11.AutoSize = true;
            this.m_label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label11.Location = new System.Drawing.Point(0, 0);
            this.m_label11.Name = "m_label11";
            this.m_label11.Padding = new System.Windows.Forms.Padding(2);
            this.m_label11.Size = new System.Drawing.Size(21, 16);
            this.m_label11.TabIndex = 4;
            this.m_label11.Text = "11";
            this.m_label11.Click += new System.EventHandler(this.m_label11_Click);
            // 
            // m_panel10
            // 
            this.m_panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel10.Controls.Add(this.m_label10);
            this.m_panel10.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel10.Location = new System.Drawing.Point(60, 0);
            this.m_panel10.Name = "m_panel10";
            this.m_panel10.Size = new System.Drawing.Size(30, 28);
            this.m_panel10.TabIndex = 9;
            this.m_panel10.Click += new System.EventHandler(this.m_panel10_Click);
            // 
            // m_label10
            // 
            this.m_label10.AutoSize = true;
            this.m_label10.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label10.Location = new System.Drawing.Point(0, 0);
            this.m_label10.Name = "m_label10";
            this.m_label10.Padding = new System.Windows.Forms.Padding(2);
            this.m_label10.Size = new System.Drawing.Size(21, 16);
            this.m_label10.TabIndex = 3;
            this.m_label10.Text = "10";
            this.m_label10.Click += new System.EventHandler(this.m_label10_Click);
            // 
            // m_panel9
            // 
            this.m_panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel9.Controls.Add(this.m_label9);
            this.m_panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel9.Location = new System.Drawing.Point(30, 0);
            this.m_panel9.Name = "m_panel9";
            this.m_panel9.Size = new System.Drawing.Size(30, 28);
            this.m_panel9.TabIndex = 8;
            this.m_panel9.Click += new System.EventHandler(this.m_panel9_Click);
            // 
            // m_label9
            // 
            this.m_label9.AutoSize = true;
            this.m_label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label9.Location = new System.Drawing.Point(0, 0);
            this.m_label9.Name = "m_label9";
            this.m_label9.Padding = new System.Windows.Forms.Padding(2);
            this.m_label9.Size = new System.Drawing.Size(15, 16);
            this.m_label9.TabIndex = 2;
            this.m_label9.Text = "9";
            this.m_label9.Click += new System.EventHandler(this.m_label9_Click);
            // 
            // m_panel8
            // 
            this.m_panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel8.Controls.Add(this.m_label8);
            this.m_panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel8.Location = new System.Drawing.Point(0, 0);
            this.m_panel8.Name = "m_panel8";
            this.m_panel8.Size = new System.Drawing.Size(30, 28);
            this.m_panel8.TabIndex = 7;
            this.m_panel8.Click += new System.EventHandler(this.m_panel8_Click);
            // 
            // m_label8
            // 
            this.m_label8.AutoSize = true;
            this.m_label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label8.Location = new System.Drawing.Point(0, 0);
            this.m_label8.Name = "m_label8";
            this.m_label8.Padding = new System.Windows.Forms.Padding(2);
            this.m_label8.Size = new System.Drawing.Size(15, 16);
            this.m_label8.TabIndex = 1;
            this.m_label8.Text = "8";
            this.m_label8.Click += new System.EventHandler(this.m_label8_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.m_panel7);
            this.panel3.Controls.Add(this.m_panel6);
            this.panel3.Controls.Add(this.m_panel5);
            this.panel3.Controls.Add(this.m_panel4);
            this.panel3.Controls.Add(this.m_panel3);
            this.panel3.Controls.Add(this.m_panel2);
            this.panel3.Controls.Add(this.m_panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 23);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(204, 30);
            this.panel3.TabIndex = 1;
            // 
            // m_panel7
            // 
            this.m_panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel7.Controls.Add(this.m_label7);
            this.m_panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel7.Location = new System.Drawing.Point(180, 0);
            this.m_panel7.Name = "m_panel7";
            this.m_panel7.Size = new System.Drawing.Size(30, 28);
            this.m_panel7.TabIndex = 13;
            this.m_panel7.Click += new System.EventHandler(this.m_panel7_Click);
            // 
            // m_label7
            // 
            this.m_label7.AutoSize = true;
            this.m_label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label7.Location = new System.Drawing.Point(0, 0);
            this.m_label7.Name = "m_label7";
            this.m_label7.Padding = new System.Windows.Forms.Padding(2);
            this.m_label7.Size = new System.Drawing.Size(15, 16);
            this.m_label7.TabIndex = 4;
            this.m_label7.Text = "7";
            this.m_label7.Click += new System.EventHandler(this.m_label7_Click);
            // 
            // m_panel6
            // 
            this.m_panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel6.Controls.Add(this.m_label6);
            this.m_panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel6.Location = new System.Drawing.Point(150, 0);
            this.m_panel6.Name = "m_panel6";
            this.m_panel6.Size = new System.Drawing.Size(30, 28);
            this.m_panel6.TabIndex = 12;
            this.m_panel6.Click += new System.EventHandler(this.m_panel6_Click);
            // 
            // m_label6
            // 
            this.m_label6.AutoSize = true;
            this.m_label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label6.Location = new System.Drawing.Point(0, 0);
            this.m_label6.Name = "m_label6";
            this.m_label6.Padding = new System.Windows.Forms.Padding(2);
            this.m_label6.Size = new System.Drawing.Size(15, 16);
            this.m_label6.TabIndex = 4;
            this.m_label6.Text = "6";
            this.m_label6.Click += new System.EventHandler(this.m_label6_Click);
            // 
            // m_panel5
            // 
            this.m_panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel5.Controls.Add(this.m_label5);
            this.m_panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel5.Location = new System.Drawing.Point(120, 0);
            this.m_panel5.Name = "m_panel5";
            this.m_panel5.Size = new System.Drawing.Size(30, 28);
            this.m_panel5.TabIndex = 11;
            this.m_panel5.Click += new System.EventHandler(this.m_panel5_Click);
            // 
            // m_label5
            // 
            this.m_label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.m_label5.AutoSize = true;
            this.m_label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label5.Location = new System.Drawing.Point(0, 0);
            this.m_label5.Name = "m_label5";
            this.m_label5.Padding = new System.Windows.Forms.Padding(2);
            this.m_label5.Size = new System.Drawing.Size(15, 16);
            this.m_label5.TabIndex = 4;
            this.m_label5.Text = "5";
            this.m_label5.Click += new System.EventHandler(this.m_label5_Click);
            // 
            // m_panel4
            // 
            this.m_panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel4.Controls.Add(this.m_label4);
            this.m_panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel4.Location = new System.Drawing.Point(90, 0);
            this.m_panel4.Name = "m_panel4";
            this.m_panel4.Size = new System.Drawing.Size(30, 28);
            this.m_panel4.TabIndex = 10;
            this.m_panel4.Click += new System.EventHandler(this.m_panel4_Click);
            // 
            // m_label4
            // 
            this.m_label4.AutoSize = true;
            this.m_label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label4.Location = new System.Drawing.Point(0, 0);
            this.m_label4.Name = "m_label4";
            this.m_label4.Padding = new System.Windows.Forms.Padding(2);
            this.m_label4.Size = new System.Drawing.Size(15, 16);
            this.m_label4.TabIndex = 4;
            this.m_label4.Text = "4";
            this.m_label4.Click += new System.EventHandler(this.m_label4_Click);
            // 
            // m_panel3
            // 
            this.m_panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel3.Controls.Add(this.m_label3);
            this.m_panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel3.Location = new System.Drawing.Point(60, 0);
            this.m_panel3.Name = "m_panel3";
            this.m_panel3.Size = new System.Drawing.Size(30, 28);
            this.m_panel3.TabIndex = 9;
            this.m_panel3.Click += new System.EventHandler(this.m_panel3_Click);
            // 
            // m_label3
            // 
            this.m_label3.AutoSize = true;
            this.m_label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label3.Location = new System.Drawing.Point(0, 0);
            this.m_label3.Name = "m_label3";
            this.m_label3.Padding = new System.Windows.Forms.Padding(2);
            this.m_label3.Size = new System.Drawing.Size(15, 16);
            this.m_label3.TabIndex = 3;
            this.m_label3.Text = "3";
            this.m_label3.Click += new System.EventHandler(this.m_label3_Click);
            // 
            // m_panel2
            // 
            this.m_panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel2.Controls.Add(this.m_label2);
            this.m_panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel2.Location = new System.Drawing.Point(30, 0);
            this.m_panel2.Name = "m_panel2";
            this.m_panel2.Padding = new System.Windows.Forms.Padding(3);
            this.m_panel2.Size = new System.Drawing.Size(30, 28);
            this.m_panel2.TabIndex = 8;
            this.m_panel2.Click += new System.EventHandler(this.m_panel2_Click);
            // 
            // m_label2
            // 
            this.m_label2.AutoSize = true;
            this.m_label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label2.Location = new System.Drawing.Point(3, 3);
            this.m_label2.Name = "m_label2";
            this.m_label2.Padding = new System.Windows.Forms.Padding(2);
            this.m_label2.Size = new System.Drawing.Size(15, 16);
            this.m_label2.TabIndex = 2;
            this.m_label2.Text = "2";
            this.m_label2.Click += new System.EventHandler(this.m_label2_Click);
            // 
            // m_panel1
            // 
            this.m_panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panel1.Controls.Add(this.m_label1);
            this.m_panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panel1.Location = new System.Drawing.Point(0, 0);
            this.m_panel1.Margin = new System.Windows.Forms.Padding(5);
            this.m_panel1.Name = "m_panel1";
            this.m_panel1.Padding = new System.Windows.Forms.Padding(3);
            this.m_panel1.Size = new System.Drawing.Size(30, 28);
            this.m_panel1.TabIndex = 7;
            this.m_panel1.Click += new System.EventHandler(this.m_panel1_Click);
            // 
            // m_label1
            // 
            this.m_label1.AutoSize = true;
            this.m_label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_label1.Location = new System.Drawing.Point(3, 3);
            this.m_label1.Name = "m_label1";
            this.m_label1.Padding = new System.Windows.Forms.Padding(2);
            this.m_label1.Size = new System.Drawing.Size(15, 16);
            this.m_label1.TabIndex = 1;
            this.m_label1.Text = "1";
            this.m_label1.Click += new System.EventHandler(this.m_label1_Click);
            // 
            // Panel1
            // 
            this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel1.Controls.Add(this.m_PanelChild7);
            this.Panel1.Controls.Add(this.m_PanelChild6);
            this.Panel1.Controls.Add(this.m_PanelChild5);
            this.Panel1.Controls.Add(this.m_PanelChild4);
            this.Panel1.Controls.Add(this.m_PanelChild3);
            this.Panel1.Controls.Add(this.m_PanelChild2);
            this.Panel1.Controls.Add(this.m_PanelChild1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(3, 3);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(204, 20);
            this.Panel1.TabIndex = 0;
            // 
            // m_PanelChild7
            // 
            this.m_PanelChild7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelChild7.Controls.Add(this.m_labelSaturday);
            this.m_PanelChild7.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelChild7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelChild7.Location = new System.Drawing.Point(180, 0);
            this.m_PanelChild7.Name = "m_PanelChild7";
            this.m_PanelChild7.Size = new System.Drawing.Size(30, 18);
            this.m_PanelChild7.TabIndex = 13;
            // 
            // m_labelSaturday
            // 
            this.m_labelSaturday.AutoSize = true;
            this.m_labelSaturday.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelSaturday.Location = new System.Drawing.Point(0, 0);
            this.m_labelSaturday.Name = "m_labelSaturday";
            this.m_labelSaturday.Size = new System.Drawing.Size(22, 12);
            this.m_labelSaturday.TabIndex = 4;
            this.m_labelSaturday.Text = "Sat";
            // 
            // m_PanelChild6
            // 
            this.m_PanelChild6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelChild6.Controls.Add(this.m_labelFriday);
            this.m_PanelChild6.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelChild6.Location = new System.Drawing.Point(150, 0);
            this.m_PanelChild6.Name = "m_PanelChild6";
            this.m_PanelChild6.Size = new System.Drawing.Size(30, 18);
            this.m_PanelChild6.TabIndex = 12;
            // 
            // m_labelFriday
            // 
            this.m_labelFriday.AutoSize = true;
            this.m_labelFriday.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelFriday.Location = new System.Drawing.Point(0, 0);
            this.m_labelFriday.Name = "m_labelFriday";
            this.m_labelFriday.Size = new System.Drawing.Size(19, 12);
            this.m_labelFriday.TabIndex = 4;
            this.m_labelFriday.Text = "Fri";
            // 
            // m_PanelChild5
            // 
            this.m_PanelChild5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelChild5.Controls.Add(this.m_labelThu);
            this.m_PanelChild5.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelChild5.Location = new System.Drawing.Point(120, 0);
            this.m_PanelChild5.Name = "m_PanelChild5";
            this.m_PanelChild5.Size = new System.Drawing.Size(30, 18);
            this.m_PanelChild5.TabIndex = 11;
            // 
            // m_labelThu
            // 
            this.m_labelThu.AutoSize = true;
            this.m_labelThu.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelThu.Location = new System.Drawing.Point(0, 0);
            this.m_labelThu.Name = "m_labelThu";
            this.m_labelThu.Size = new System.Drawing.Size(23, 12);
            this.m_labelThu.TabIndex = 4;
            this.m_labelThu.Text = "Thu";
            // 
            // m_PanelChild4
            // 
            this.m_PanelChild4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelChild4.Controls.Add(this.m_labelWednesday);
            this.m_PanelChild4.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelChild4.Location = new System.Drawing.Point(90, 0);
            this.m_PanelChild4.Name = "m_PanelChild4";
            this.m_PanelChild4.Size = new System.Drawing.Size(30, 18);
            this.m_PanelChild4.TabIndex = 10;
            // 
            // m_labelWednesday
            // 
            this.m_labelWednesday.AutoSize = true;
            this.m_labelWednesday.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelWednesday.Location = new System.Drawing.Point(0, 0);
            this.m_labelWednesday.Name = "m_labelWednesday";
            this.m_labelWednesday.Size = new System.Drawing.Size(27, 12);
            this.m_labelWednesday.TabIndex = 4;
            this.m_labelWednesday.Text = "Wed";
            // 
            // m_PanelChild3
            // 
            this.m_PanelChild3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelChild3.Controls.Add(this.m_labelTuesday);
            this.m_PanelChild3.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelChild3.Location = new System.Drawing.Point(60, 0);
            this.m_PanelChild3.Name = "m_PanelChild3";
            this.m_PanelChild3.Size = new System.Drawing.Size(30, 18);
            this.m_PanelChild3.TabIndex = 9;
            // 
            // m_labelTuesday
            // 
            this.m_labelTuesday.AutoSize = true;
            this.m_labelTuesday.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelTuesday.Location = new System.Drawing.Point(0, 0);
            this.m_labelTuesday.Name = "m_labelTuesday";
            this.m_labelTuesday.Size = new System.Drawing.Size(23, 12);
            this.m_labelTuesday.TabIndex = 3;
            this.m_labelTuesday.Text = "Tue";
            // 
            // m_PanelChild2
            // 
            this.m_PanelChild2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelChild2.Controls.Add(this.m_labelMonday);
            this.m_PanelChild2.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelChild2.Location = new System.Drawing.Point(30, 0);
            this.m_PanelChild2.Name = "m_PanelChild2";
            this.m_PanelChild2.Size = new System.Drawing.Size(30, 18);
            this.m_PanelChild2.TabIndex = 8;
            // 
            // m_labelMonday
            // 
            this.m_labelMonday.AutoSize = true;
            this.m_labelMonday.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_labelMonday.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelMonday.Location = new System.Drawing.Point(0, 0);
            this.m_labelMonday.Name = "m_labelMonday";
            this.m_labelMonday.Size = new System.Drawing.Size(27, 12);
            this.m_labelMonday.TabIndex = 2;
            this.m_labelMonday.Text = "Mon";
            // 
            // m_PanelChild1
            // 
            this.m_PanelChild1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelChild1.Controls.Add(this.m_labelSunday);
            this.m_PanelChild1.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelChild1.Location = new System.Drawing.Point(0, 0);
            this.m_PanelChild1.Name = "m_PanelChild1";
            this.m_PanelChild1.Size = new System.Drawing.Size(30, 18);
            this.m_PanelChild1.TabIndex = 7;
            // 
            // m_labelSunday
            // 
            this.m_labelSunday.AutoSize = true;
            this.m_labelSunday.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelSunday.Location = new System.Drawing.Point(0, 0);
            this.m_labelSunday.Name = "m_labelSunday";
            this.m_labelSunday.Size = new System.Drawing.Size(24, 12);
            this.m_labelSunday.TabIndex = 1;
            this.m_labelSunday.Text = "Sun";
            // 
            // m_DatePickerpanel
            // 
            this.m_DatePickerpanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.m_DatePickerpanel.Controls.Add(this.m_Close);
            this.m_DatePickerpanel.Controls.Add(this.m_Datelabel);
            this.m_DatePickerpanel.Controls.Add(this.m_dateTimePicker);
            this.m_DatePickerpanel.Controls.Add(this.m_BtnDecrement);
            this.m_DatePickerpanel.Controls.Add(this.m_BtnIncrement);
            this.m_DatePickerpanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_DatePickerpanel.Location = new System.Drawing.Point(0, 0);
            this.m_DatePickerpanel.Name = "m_DatePickerpanel";
            this.m_DatePickerpanel.Size = new System.Drawing.Size(215, 25);
            this.m_DatePickerpanel.TabIndex = 7;
            // 
            // m_Close
            // 
            this.m_Close.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_Close.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_Close.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_Close.Location = new System.Drawing.Point(183, 4);
            this.m_Close.Name = "m_Close";
            this.m_Close.Size = new System.Drawing.Size(25, 19);
            this.m_Close.TabIndex = 7;
            this.m_Close.Text = "X";
            this.m_Close.UseVisualStyleBackColor = false;
            this.m_Close.Click += new System.EventHandler(this.m_Close_Click);
            // 
            // m_Datelabel
            // 
            this.m_Datelabel.AutoSize = true;
            this.m_Datelabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_Datelabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_Datelabel.Location = new System.Drawing.Point(51, 6);
            this.m_Datelabel.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.m_Datelabel.Name = "m_Datelabel";
            this.m_Datelabel.Size = new System.Drawing.Size(2, 15);
            this.m_Datelabel.TabIndex = 6;
            // 
            // m_dateTimePicker
            // 
            this.m_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePicker.Location = new System.Drawing.Point(271, 10);
            this.m_dateTimePicker.Name = "m_dateTimePicker";
            this.m_dateTimePicker.Size = new System.Drawing.Size(87, 20);
            this.m_dateTimePicker.TabIndex = 1;
            this.m_dateTimePicker.Visible = false;
            this.m_dateTimePicker.ValueChanged += new System.EventHandler(this.m_dateTimePicker_ValueChanged);
            // 
            // m_BtnDecrement
            // 
            this.m_BtnDecrement.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_BtnDecrement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_BtnDecrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnDecrement.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_BtnDecrement.Location = new System.Drawing.Point(6, 4);
            this.m_BtnDecrement.Margin = new System.Windows.Forms.Padding(1);
            this.m_BtnDecrement.Name = "m_BtnDecrement";
            this.m_BtnDecrement.Size = new System.Drawing.Size(19, 19);
            this.m_BtnDecrement.TabIndex = 5;
            this.m_BtnDecrement.Text = "<<";
            this.m_BtnDecrement.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_BtnDecrement.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.m_BtnDecrement.UseVisualStyleBackColor = false;
            this.m_BtnDecrement.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_BtnIncrement
            // 
            this.m_BtnIncrement.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_BtnIncrement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_BtnIncrement.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnIncrement.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_BtnIncrement.Location = new System.Drawing.Point(160, 4);
            this.m_BtnIncrement.Margin = new System.Windows.Forms.Padding(1);
            this.m_BtnIncrement.Name = "m_BtnIncrement";
            this.m_BtnIncrement.Size = new System.Drawing.Size(19, 19);
            this.m_BtnIncrement.TabIndex = 4;
            this.m_BtnIncrement.Text = ">>";
            this.m_BtnIncrement.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_BtnIncrement.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.m_BtnIncrement.UseVisualStyleBackColor = false;
            this.m_BtnIncrement.Click += new System.EventHandler(this.button1_Click);
            // 
            // CalanderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_Mainpanel);
            this.Controls.Add(this.m_DatePickerpanel);
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "CalanderControl";
            this.Size = new System.Drawing.Size(215, 220);
            this.Load += new System.EventHandler(this.CalanderControl_Load);
            this.m_Mainpanel.ResumeLayout(false);
            this.m_CurrentDatePanel.ResumeLayout(false);
            this.m_CurrentDatePanel.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.m_panel35.ResumeLayout(false);
            this.m_panel35.PerformLayout();
            this.m_panel34.ResumeLayout(false);
            this.m_panel34.PerformLayout();
            this.m_panel33.ResumeLayout(false);
            this.m_panel33.PerformLayout();
            this.m_panel32.ResumeLayout(false);
            this.m_panel32.PerformLayout();
            this.m_panel31.ResumeLayout(false);
            this.m_panel31.PerformLayout();
            this.m_panel30.ResumeLayout(false);
            this.m_panel30.PerformLayout();
            this.m_panel29.ResumeLayout(false);
            this.m_panel29.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.m_panel28.ResumeLayout(false);
            this.m_panel28.PerformLayout();
            this.m_panel27.ResumeLayout(false);
            this.m_panel27.PerformLayout();
            this.m_panel26.ResumeLayout(false);
            this.m_panel26.PerformLayout();
            this.m_panel25.ResumeLayout(false);
            this.m_panel25.PerformLayout();
            this.m_panel24.ResumeLayout(false);
            this.m_panel24.PerformLayout();
            this.m_panel23.ResumeLayout(false);
            this.m_panel23.PerformLayout();
            this.m_panel22.ResumeLayout(false);
            this.m_panel22.PerformLayout();
            this.panel19.ResumeLayout(false);
            this.m_panel21.ResumeLayout(false);
            this.m_panel21.PerformLayout();
            this.m_panel20.ResumeLayout(false);
            this.m_panel20.PerformLayout();
            this.m_panel19.ResumeLayout(false);
            this.m_panel19.PerformLayout();
            this.m_panel18.ResumeLayout(false);
            this.m_panel18.PerformLayout();
            this.m_panel17.ResumeLayout(false);
            this.m_panel17.PerformLayout();
            this.m_panel16.ResumeLayout(false);
            this.m_panel16.PerformLayout();
            this.m_panel15.ResumeLayout(false);
            this.m_panel15.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.m_panel14.ResumeLayout(false);
            this.m_panel14.PerformLayout();
            this.m_panel13.ResumeLayout(false);
            this.m_panel13.PerformLayout();
            this.m_panel12.ResumeLayout(false);
            this.m_panel12.PerformLayout();
            this.m_panel11.ResumeLayout(false);
            this.m_panel11.PerformLayout();
            this.m_panel10.ResumeLayout(false);
            this.m_panel10.PerformLayout();
            this.m_panel9.ResumeLayout(false);
            this.m_panel9.PerformLayout();
            this.m_panel8.ResumeLayout(false);
            this.m_panel8.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.m_panel7.ResumeLayout(false);
            this.m_panel7.PerformLayout();
            this.m_panel6.ResumeLayout(false);
            this.m_panel6.PerformLayout();
            this.m_panel5.ResumeLayout(false);
            this.m_panel5.PerformLayout();
            this.m_panel4.ResumeLayout(false);
            this.m_panel4.PerformLayout();
            this.m_panel3.ResumeLayout(false);
            this.m_panel3.PerformLayout();
            this.m_panel2.ResumeLayout(false);
            this.m_panel2.PerformLayout();
            this.m_panel1.ResumeLayout(false);
            this.m_panel1.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.m_PanelChild7.ResumeLayout(false);
            this.m_PanelChild7.PerformLayout();
            this.m_PanelChild6.ResumeLayout(false);
            this.m_PanelChild6.PerformLayout();
            this.m_PanelChild5.ResumeLayout(false);
            this.m_PanelChild5.PerformLayout();
            this.m_PanelChild4.ResumeLayout(false);
            this.m_PanelChild4.PerformLayout();
            this.m_PanelChild3.ResumeLayout(false);
            this.m_PanelChild3.PerformLayout();
            this.m_PanelChild2.ResumeLayout(false);
            this.m_PanelChild2.PerformLayout();
            this.m_PanelChild1.ResumeLayout(false);
            this.m_PanelChild1.PerformLayout();
            this.m_DatePickerpanel.ResumeLayout(false);
            this.m_DatePickerpanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel m_Mainpanel;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Panel m_PanelChild5;
        private System.Windows.Forms.Panel m_PanelChild4;
        private System.Windows.Forms.Panel m_PanelChild3;
        private System.Windows.Forms.Panel m_PanelChild2;
        private System.Windows.Forms.Panel m_PanelChild1;
        private System.Windows.Forms.Label m_labelSunday;
        private System.Windows.Forms.Label m_labelTuesday;
        private System.Windows.Forms.Label m_labelMonday;
        private System.Windows.Forms.Panel m_PanelChild7;
        private System.Windows.Forms.Label m_labelSaturday;
        private System.Windows.Forms.Panel m_PanelChild6;
        private System.Windows.Forms.Label m_labelFriday;
        private System.Windows.Forms.Label m_labelThu;
        private System.Windows.Forms.Label m_labelWednesday;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel m_panel7;
        private System.Windows.Forms.Label m_label7;
        private System.Windows.Forms.Panel m_panel6;
        private System.Windows.Forms.Label m_label6;
        private System.Windows.Forms.Panel m_panel5;
        private System.Windows.Forms.Label m_label5;
        private System.Windows.Forms.Panel m_panel4;
        private System.Windows.Forms.Label m_label4;
        private System.Windows.Forms.Panel m_panel3;
        private System.Windows.Forms.Label m_label3;
        private System.Windows.Forms.Panel m_panel2;
        private System.Windows.Forms.Label m_label2;
        private System.Windows.Forms.Panel m_panel1;
        private System.Windows.Forms.Label m_label1;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Panel m_panel35;
        private System.Windows.Forms.Label m_label35;
        private System.Windows.Forms.Panel m_panel34;
        private System.Windows.Forms.Label m_label34;
        private System.Windows.Forms.Panel m_panel33;
        private System.Windows.Forms.Label m_label33;
        private System.Windows.Forms.Panel m_panel32;
        private System.Windows.Forms.Label m_label32;
        private System.Windows.Forms.Panel m_panel31;
        private System.Windows.Forms.Label m_label31;
        private System.Windows.Forms.Panel m_panel30;
        private System.Windows.Forms.Label m_label30;
        private System.Windows.Forms.Panel m_panel29;
        private System.Windows.Forms.Label m_label29;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Panel m_panel28;
        private System.Windows.Forms.Label m_label28;
        private System.Windows.Forms.Panel m_panel27;
        private System.Windows.Forms.Label m_label27;
        private System.Windows.Forms.Panel m_panel26;
        private System.Windows.Forms.Label m_label26;
        private System.Windows.Forms.Panel m_panel25;
        private System.Windows.Forms.Label m_label25;
        private System.Windows.Forms.Panel m_panel24;
        private System.Windows.Forms.Label m_label24;
        private System.Windows.Forms.Panel m_panel23;
        private System.Windows.Forms.Label m_label23;
        private System.Windows.Forms.Panel m_panel22;
        private System.Windows.Forms.Label m_label22;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel m_panel21;
        private System.Windows.Forms.Label m_label21;
        private System.Windows.Forms.Panel m_panel20;
        private System.Windows.Forms.Label m_label20;
        private System.Windows.Forms.Panel m_panel19;
        private System.Windows.Forms.Label m_label19;
        private System.Windows.Forms.Panel m_panel18;
        private System.Windows.Forms.Label m_label18;
        private System.Windows.Forms.Panel m_panel17;
        private System.Windows.Forms.Label m_label17;
        private System.Windows.Forms.Panel m_panel16;
        private System.Windows.Forms.Label m_label16;
        private System.Windows.Forms.Panel m_panel15;
        private System.Windows.Forms.Label m_label15;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel m_panel14;
        private System.Windows.Forms.Label m_label14;
        private System.Windows.Forms.Panel m_panel13;
        private System.Windows.Forms.Label m_label13;
        private System.Windows.Forms.Panel m_panel12;
        private System.Windows.Forms.Label m_label12;
        private System.Windows.Forms.Panel m_panel11;
        private System.Windows.Forms.Label m_label11;
        private System.Windows.Forms.Panel m_panel10;
        private System.Windows.Forms.Label m_label10;
        private System.Windows.Forms.Panel m_panel9;
        private System.Windows.Forms.Label m_label9;
        private System.Windows.Forms.Panel m_panel8;
        private System.Windows.Forms.Label m_label8;
      
        private System.Windows.Forms.Panel m_DatePickerpanel;
        private System.Windows.Forms.Label m_Datelabel;
        private System.Windows.Forms.DateTimePicker m_dateTimePicker;
        private System.Windows.Forms.Button m_BtnDecrement;
        private System.Windows.Forms.Button m_BtnIncrement;
        private System.Windows.Forms.Panel m_CurrentDatePanel;
        private System.Windows.Forms.Label m_CurrentDatelabel;
        private System.Windows.Forms.Label m_TodaysDatelabel;
        private System.Windows.Forms.Button m_Close;
    }
}
