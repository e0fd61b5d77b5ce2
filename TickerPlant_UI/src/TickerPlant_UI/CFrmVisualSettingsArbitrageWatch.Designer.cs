namespace TickerPlant_UI
{
    partial class CFrmVisualSettingsArbitrageWatch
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
            this.components = new System.ComponentModel.Container();
            this.m_GroupBoxFont = new System.Windows.Forms.GroupBox();
            this.m_BtnFont = new FennoRel.CTickerPlantButton();
            this.m_LabelFont = new System.Windows.Forms.Label();
            this.m_GroupBoxColors = new System.Windows.Forms.GroupBox();
            this.m_LabelGridColor = new System.Windows.Forms.Label();
            this.m_btnGridColor = new FennoRel.CTickerPlantButton();
            this.m_BtnOddRow = new FennoRel.CTickerPlantButton();
            this.m_BtnDownTick = new FennoRel.CTickerPlantButton();
            this.m_BtnForeColor = new FennoRel.CTickerPlantButton();
            this.m_BtnHighlightBar = new FennoRel.CTickerPlantButton();
            this.m_BtnBounceBar = new FennoRel.CTickerPlantButton();
            this.m_BtnEvenRow = new FennoRel.CTickerPlantButton();
            this.m_BtnUptick = new FennoRel.CTickerPlantButton();
            this.m_BtnBackColor = new FennoRel.CTickerPlantButton();
            this.m_LabelOddRow = new System.Windows.Forms.Label();
            this.m_LabelDownTick = new System.Windows.Forms.Label();
            this.m_LabelForeColor = new System.Windows.Forms.Label();
            this.m_LabelHighlightBar = new System.Windows.Forms.Label();
            this.m_LabelBounceBar = new System.Windows.Forms.Label();
            this.m_LabelEvenRow = new System.Windows.Forms.Label();
            this.m_LabelUptick = new System.Windows.Forms.Label();
            this.m_LabelBackColor = new System.Windows.Forms.Label();
            this.m_GroupBoxMisc = new System.Windows.Forms.GroupBox();
            this.m_ChkBoxAllowSort = new FennoRel.CTickerPlantCheckBox();
            this.m_ChkBoxShowGrid = new FennoRel.CTickerPlantCheckBox();
            this.m_ToolTipVisualSettings = new System.Windows.Forms.ToolTip(this.components);
            this.m_BtnCancel = new FennoRel.CTickerPlantButton();
            this.m_BtnOK = new FennoRel.CTickerPlantButton();
            this.m_BtnColForeColor = new FennoRel.CTickerPlantButton();
            this.m_BtnColBackColor = new FennoRel.CTickerPlantButton();
            this.m_GrpBoxLabelSettings = new System.Windows.Forms.GroupBox();
            this.m_BtnLblForeColor = new FennoRel.CTickerPlantButton();
            this.m_BtnLblBackColor = new FennoRel.CTickerPlantButton();
            this.m_LabelForeColorLblSettings = new System.Windows.Forms.Label();
            this.m_LabelBackColorLblSettings = new System.Windows.Forms.Label();
            this.m_BtnLblFont = new FennoRel.CTickerPlantButton();
            this.m_LabelFontLabelSettings = new System.Windows.Forms.Label();
            this.m_GrpBoxColumnHeader = new System.Windows.Forms.GroupBox();
            this.m_LabelColForeColor = new System.Windows.Forms.Label();
            this.m_LabelColBackColor = new System.Windows.Forms.Label();
            this.m_GroupBoxFont.SuspendLayout();
            this.m_GroupBoxColors.SuspendLayout();
            this.m_GroupBoxMisc.SuspendLayout();
            this.m_GrpBoxLabelSettings.SuspendLayout();
            this.m_GrpBoxColumnHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxFont
            // 
            this.m_GroupBoxFont.Controls.Add(this.m_BtnFont);
            this.m_GroupBoxFont.Controls.Add(this.m_LabelFont);
            this.m_GroupBoxFont.Location = new System.Drawing.Point(1, -1);
            this.m_GroupBoxFont.Name = "m_GroupBoxFont";
            this.m_GroupBoxFont.Size = new System.Drawing.Size(270, 44);
            this.m_GroupBoxFont.TabIndex = 0;
            this.m_GroupBoxFont.TabStop = false;
            this.m_GroupBoxFont.Text = " Font ";
            // 
            // m_BtnFont
            // 
            this.m_BtnFont.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnFont.Location = new System.Drawing.Point(55, 12);
            this.m_BtnFont.Name = "m_BtnFont";
            this.m_BtnFont.Size = new System.Drawing.Size(206, 25);
            this.m_BtnFont.TabIndex = 1;
            this.m_BtnFont.UseVisualStyleBackColor = true;
            this.m_BtnFont.Click += new System.EventHandler(this.m_BtnFont_Click);
            // 
            // m_LabelFont
            // 
            this.m_LabelFont.AutoSize = true;
            this.m_LabelFont.Location = new System.Drawing.Point(8, 18);
            this.m_LabelFont.Name = "m_LabelFont";
            this.m_LabelFont.Size = new System.Drawing.Size(34, 13);
            this.m_LabelFont.TabIndex = 0;
            this.m_LabelFont.Text = "Font :";
            // 
            // m_GroupBoxColors
            // 
            this.m_GroupBoxColors.Controls.Add(this.m_LabelGridColor);
            this.m_GroupBoxColors.Controls.Add(this.m_btnGridColor);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnOddRow);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnDownTick);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnEvenRow);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnForeColor);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelEvenRow);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnHighlightBar);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnBounceBar);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnUptick);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnBackColor);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelOddRow);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelDownTick);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelForeColor);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelHighlightBar);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelBounceBar);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelUptick);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelBackColor);
            this.m_GroupBoxColors.Location = new System.Drawing.Point(1, 43);
            this.m_GroupBoxColors.Name = "m_GroupBoxColors";
            this.m_GroupBoxColors.Size = new System.Drawing.Size(270, 107);
            this.m_GroupBoxColors.TabIndex = 1;
            this.m_GroupBoxColors.TabStop = false;
            this.m_GroupBoxColors.Text = " Colors ";
            // 
            // m_LabelGridColor
            // 
            this.m_LabelGridColor.AutoSize = true;
            this.m_LabelGridColor.Location = new System.Drawing.Point(10, 21);
            this.m_LabelGridColor.Name = "m_LabelGridColor";
            this.m_LabelGridColor.Size = new System.Drawing.Size(56, 13);
            this.m_LabelGridColor.TabIndex = 30;
            this.m_LabelGridColor.Text = "Grid Color:";
            // 
            // m_btnGridColor
            // 
            this.m_btnGridColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnGridColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnGridColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_btnGridColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnGridColor.Location = new System.Drawing.Point(78, 13);
            this.m_btnGridColor.Name = "m_btnGridColor";
            this.m_btnGridColor.Size = new System.Drawing.Size(51, 25);
            this.m_btnGridColor.TabIndex = 29;
            this.m_btnGridColor.UseVisualStyleBackColor = false;
            this.m_btnGridColor.Click += new System.EventHandler(this.m_btnGridColor_Click);
            // 
            // m_BtnOddRow
            // 
            this.m_BtnOddRow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOddRow.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOddRow.Location = new System.Drawing.Point(78, 71);
            this.m_BtnOddRow.Name = "m_BtnOddRow";
            this.m_BtnOddRow.Size = new System.Drawing.Size(51, 25);
            this.m_BtnOddRow.TabIndex = 25;
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnOddRow, "Click here to change the Odd Row Color");
            this.m_BtnOddRow.UseVisualStyleBackColor = false;
            this.m_BtnOddRow.Click += new System.EventHandler(this.m_BtnOddRow_Click);
            // 
            // m_BtnDownTick
            // 
            this.m_BtnDownTick.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDownTick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnDownTick.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnDownTick.Location = new System.Drawing.Point(210, 41);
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
            this.m_BtnForeColor.Location = new System.Drawing.Point(210, 11);
            this.m_BtnForeColor.Name = "m_BtnForeColor";
            this.m_BtnForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnForeColor.TabIndex = 23;
            this.m_BtnForeColor.UseVisualStyleBackColor = false;
            this.m_BtnForeColor.Click += new System.EventHandler(this.m_BtnForeColor_Click);
            // 
            // m_BtnHighlightBar
            // 
            this.m_BtnHighlightBar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnHighlightBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnHighlightBar.Enabled = false;
            this.m_BtnHighlightBar.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnHighlightBar.Location = new System.Drawing.Point(210, 174);
            this.m_BtnHighlightBar.Name = "m_BtnHighlightBar";
            this.m_BtnHighlightBar.Size = new System.Drawing.Size(51, 25);
            this.m_BtnHighlightBar.TabIndex = 22;
            this.m_BtnHighlightBar.UseVisualStyleBackColor = false;
            // 
            // m_BtnBounceBar
            // 
            this.m_BtnBounceBar.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnBounceBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnBounceBar.Enabled = false;
            this.m_BtnBounceBar.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnBounceBar.Location = new System.Drawing.Point(78, 172);
            this.m_BtnBounceBar.Name = "m_BtnBounceBar";
            this.m_BtnBounceBar.Size = new System.Drawing.Size(51, 25);
            this.m_BtnBounceBar.TabIndex = 21;
            this.m_BtnBounceBar.UseVisualStyleBackColor = false;
            // 
            // m_BtnEvenRow
            // 
            this.m_BtnEvenRow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnEvenRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnEvenRow.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnEvenRow.Location = new System.Drawing.Point(210, 71);
            this.m_BtnEvenRow.Name = "m_BtnEvenRow";
            this.m_BtnEvenRow.Size = new System.Drawing.Size(51, 25);
            this.m_BtnEvenRow.TabIndex = 20;
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnEvenRow, "Click here to change the Even Row Color");
            this.m_BtnEvenRow.UseVisualStyleBackColor = false;
            this.m_BtnEvenRow.Click += new System.EventHandler(this.m_BtnEvenRow_Click);
            // 
            // m_BtnUptick
            // 
            this.m_BtnUptick.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnUptick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnUptick.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnUptick.Location = new System.Drawing.Point(78, 41);
            this.m_BtnUptick.Name = "m_BtnUptick";
            this.m_BtnUptick.Size = new System.Drawing.Size(51, 25);
            this.m_BtnUptick.TabIndex = 19;
            this.m_BtnUptick.UseVisualStyleBackColor = false;
            this.m_BtnUptick.Click += new System.EventHandler(this.m_BtnUptick_Click);
            // 
            // m_BtnBackColor
            // 
            this.m_BtnBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnBackColor.Enabled = false;
            this.m_BtnBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnBackColor.Location = new System.Drawing.Point(78, 13);
            this.m_BtnBackColor.Name = "m_BtnBackColor";
            this.m_BtnBackColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnBackColor.TabIndex = 18;
            this.m_BtnBackColor.UseVisualStyleBackColor = false;
            this.m_BtnBackColor.Visible = false;
            this.m_BtnBackColor.Click += new System.EventHandler(this.m_BtnBackColor_Click);
            // 
            // m_LabelOddRow
            // 
            this.m_LabelOddRow.AutoSize = true;
            this.m_LabelOddRow.Location = new System.Drawing.Point(10, 76);
            this.m_LabelOddRow.Name = "m_LabelOddRow";
            this.m_LabelOddRow.Size = new System.Drawing.Size(58, 13);
            this.m_LabelOddRow.TabIndex = 12;
            this.m_LabelOddRow.Text = "Odd Row :";
            // 
            // m_LabelDownTick
            // 
            this.m_LabelDownTick.AutoSize = true;
            this.m_LabelDownTick.Location = new System.Drawing.Point(135, 48);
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
            // m_LabelHighlightBar
            // 
            this.m_LabelHighlightBar.AutoSize = true;
            this.m_LabelHighlightBar.Location = new System.Drawing.Point(135, 174);
            this.m_LabelHighlightBar.Name = "m_LabelHighlightBar";
            this.m_LabelHighlightBar.Size = new System.Drawing.Size(73, 13);
            this.m_LabelHighlightBar.TabIndex = 4;
            this.m_LabelHighlightBar.Text = "Highlight Bar :";
            // 
            // m_LabelBounceBar
            // 
            this.m_LabelBounceBar.AutoSize = true;
            this.m_LabelBounceBar.Location = new System.Drawing.Point(8, 174);
            this.m_LabelBounceBar.Name = "m_LabelBounceBar";
            this.m_LabelBounceBar.Size = new System.Drawing.Size(69, 13);
            this.m_LabelBounceBar.TabIndex = 3;
            this.m_LabelBounceBar.Text = "Bounce Bar :";
            // 
            // m_LabelEvenRow
            // 
            this.m_LabelEvenRow.AutoSize = true;
            this.m_LabelEvenRow.Location = new System.Drawing.Point(135, 76);
            this.m_LabelEvenRow.Name = "m_LabelEvenRow";
            this.m_LabelEvenRow.Size = new System.Drawing.Size(63, 13);
            this.m_LabelEvenRow.TabIndex = 2;
            this.m_LabelEvenRow.Text = "Even Row :";
            // 
            // m_LabelUptick
            // 
            this.m_LabelUptick.AutoSize = true;
            this.m_LabelUptick.Location = new System.Drawing.Point(10, 48);
            this.m_LabelUptick.Name = "m_LabelUptick";
            this.m_LabelUptick.Size = new System.Drawing.Size(51, 13);
            this.m_LabelUptick.TabIndex = 1;
            this.m_LabelUptick.Text = "Up Tick :";
            // 
            // m_LabelBackColor
            // 
            this.m_LabelBackColor.AutoSize = true;
            this.m_LabelBackColor.Location = new System.Drawing.Point(8, 21);
            this.m_LabelBackColor.Name = "m_LabelBackColor";
            this.m_LabelBackColor.Size = new System.Drawing.Size(59, 13);
            this.m_LabelBackColor.TabIndex = 0;
            this.m_LabelBackColor.Text = "BackColor:";
            this.m_LabelBackColor.Visible = false;
            // 
            // m_GroupBoxMisc
            // 
            this.m_GroupBoxMisc.Controls.Add(this.m_ChkBoxAllowSort);
            this.m_GroupBoxMisc.Controls.Add(this.m_ChkBoxShowGrid);
            this.m_GroupBoxMisc.Location = new System.Drawing.Point(7, 287);
            this.m_GroupBoxMisc.Name = "m_GroupBoxMisc";
            this.m_GroupBoxMisc.Size = new System.Drawing.Size(270, 38);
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
            this.m_ChkBoxShowGrid.Checked = true;
            this.m_ChkBoxShowGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkBoxShowGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxShowGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxShowGrid.Location = new System.Drawing.Point(11, 15);
            this.m_ChkBoxShowGrid.Name = "m_ChkBoxShowGrid";
            this.m_ChkBoxShowGrid.Size = new System.Drawing.Size(72, 17);
            this.m_ChkBoxShowGrid.TabIndex = 6;
            this.m_ChkBoxShowGrid.Text = "Show Grid";
            this.m_ChkBoxShowGrid.UseVisualStyleBackColor = true;
            this.m_ChkBoxShowGrid.CheckedChanged += new System.EventHandler(this.m_ChkBoxShowGrid_CheckedChanged);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(176, 331);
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
            this.m_BtnOK.Location = new System.Drawing.Point(23, 331);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOK.TabIndex = 9;
            this.m_BtnOK.Text = "&OK";
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnOK, "OK");
            this.m_BtnOK.UseVisualStyleBackColor = true;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // m_BtnColForeColor
            // 
            this.m_BtnColForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnColForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnColForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnColForeColor.Location = new System.Drawing.Point(210, 15);
            this.m_BtnColForeColor.Name = "m_BtnColForeColor";
            this.m_BtnColForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnColForeColor.TabIndex = 38;
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnColForeColor, "Click here to change the Odd Row Color");
            this.m_BtnColForeColor.UseVisualStyleBackColor = false;
            this.m_BtnColForeColor.Click += new System.EventHandler(this.m_BtnColForeColor_Click);
            // 
            // m_BtnColBackColor
            // 
            this.m_BtnColBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnColBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnColBackColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnColBackColor.Location = new System.Drawing.Point(78, 15);
            this.m_BtnColBackColor.Name = "m_BtnColBackColor";
            this.m_BtnColBackColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnColBackColor.TabIndex = 37;
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnColBackColor, "Click here to change the Even Row Color");
            this.m_BtnColBackColor.UseVisualStyleBackColor = false;
            this.m_BtnColBackColor.Click += new System.EventHandler(this.m_BtnColBackColor_Click);
            // 
            // m_GrpBoxLabelSettings
            // 
            this.m_GrpBoxLabelSettings.Controls.Add(this.m_BtnLblForeColor);
            this.m_GrpBoxLabelSettings.Controls.Add(this.m_BtnLblBackColor);
            this.m_GrpBoxLabelSettings.Controls.Add(this.m_LabelForeColorLblSettings);
            this.m_GrpBoxLabelSettings.Controls.Add(this.m_LabelBackColorLblSettings);
            this.m_GrpBoxLabelSettings.Controls.Add(this.m_BtnLblFont);
            this.m_GrpBoxLabelSettings.Controls.Add(this.m_LabelFontLabelSettings);
            this.m_GrpBoxLabelSettings.Location = new System.Drawing.Point(1, 209);
            this.m_GrpBoxLabelSettings.Name = "m_GrpBoxLabelSettings";
            this.m_GrpBoxLabelSettings.Size = new System.Drawing.Size(270, 78);
            this.m_GrpBoxLabelSettings.TabIndex = 11;
            this.m_GrpBoxLabelSettings.TabStop = false;
            this.m_GrpBoxLabelSettings.Text = "Label Settings";
            // 
            // m_BtnLblForeColor
            // 
            this.m_BtnLblForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLblForeColor.Location = new System.Drawing.Point(209, 48);
            this.m_BtnLblForeColor.Name = "m_BtnLblForeColor";
            this.m_BtnLblForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblForeColor.TabIndex = 27;
            this.m_BtnLblForeColor.UseVisualStyleBackColor = false;
            this.m_BtnLblForeColor.Click += new System.EventHandler(this.m_BtnLblForeColor_Click);
            // 
            // m_BtnLblBackColor
            // 
            this.m_BtnLblBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnLblBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblBackColor.Location = new System.Drawing.Point(78, 48);
            this.m_BtnLblBackColor.Name = "m_BtnLblBackColor";
            this.m_BtnLblBackColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor.TabIndex = 26;
            this.m_BtnLblBackColor.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor.Click += new System.EventHandler(this.m_BtnLblBackColor_Click);
            // 
            // m_LabelForeColorLblSettings
            // 
            this.m_LabelForeColorLblSettings.AutoSize = true;
            this.m_LabelForeColorLblSettings.Location = new System.Drawing.Point(140, 54);
            this.m_LabelForeColorLblSettings.Name = "m_LabelForeColorLblSettings";
            this.m_LabelForeColorLblSettings.Size = new System.Drawing.Size(58, 13);
            this.m_LabelForeColorLblSettings.TabIndex = 25;
            this.m_LabelForeColorLblSettings.Text = "ForeColor :";
            // 
            // m_LabelBackColorLblSettings
            // 
            this.m_LabelBackColorLblSettings.AutoSize = true;
            this.m_LabelBackColorLblSettings.Location = new System.Drawing.Point(8, 54);
            this.m_LabelBackColorLblSettings.Name = "m_LabelBackColorLblSettings";
            this.m_LabelBackColorLblSettings.Size = new System.Drawing.Size(59, 13);
            this.m_LabelBackColorLblSettings.TabIndex = 24;
            this.m_LabelBackColorLblSettings.Text = "BackColor:";
            // 
            // m_BtnLblFont
            // 
            this.m_BtnLblFont.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLblFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnLblFont.Location = new System.Drawing.Point(56, 18);
            this.m_BtnLblFont.Name = "m_BtnLblFont";
            this.m_BtnLblFont.Size = new System.Drawing.Size(206, 24);
            this.m_BtnLblFont.TabIndex = 3;
            this.m_BtnLblFont.UseVisualStyleBackColor = true;
            this.m_BtnLblFont.Click += new System.EventHandler(this.m_BtnLblFont_Click);
            // 
            // m_LabelFontLabelSettings
            // 
            this.m_LabelFontLabelSettings.AutoSize = true;
            this.m_LabelFontLabelSettings.Location = new System.Drawing.Point(9, 21);
            this.m_LabelFontLabelSettings.Name = "m_LabelFontLabelSettings";
            this.m_LabelFontLabelSettings.Size = new System.Drawing.Size(34, 13);
            this.m_LabelFontLabelSettings.TabIndex = 2;
            this.m_LabelFontLabelSettings.Text = "Font :";
            // 
            // m_GrpBoxColumnHeader
            // 
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColForeColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColBackColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_LabelColForeColor);
            this.m_GrpBoxColumnHeader.Controls.Add(this.m_LabelColBackColor);
            this.m_GrpBoxColumnHeader.Location = new System.Drawing.Point(1, 156);
            this.m_GrpBoxColumnHeader.Name = "m_GrpBoxColumnHeader";
            this.m_GrpBoxColumnHeader.Size = new System.Drawing.Size(270, 47);
            this.m_GrpBoxColumnHeader.TabIndex = 12;
            this.m_GrpBoxColumnHeader.TabStop = false;
            this.m_GrpBoxColumnHeader.Text = "Column Header";
            // 
            // m_LabelColForeColor
            // 
            this.m_LabelColForeColor.AutoSize = true;
            this.m_LabelColForeColor.Location = new System.Drawing.Point(135, 21);
            this.m_LabelColForeColor.Name = "m_LabelColForeColor";
            this.m_LabelColForeColor.Size = new System.Drawing.Size(61, 13);
            this.m_LabelColForeColor.TabIndex = 36;
            this.m_LabelColForeColor.Text = "ForeColor :";
            // 
            // m_LabelColBackColor
            // 
            this.m_LabelColBackColor.AutoSize = true;
            this.m_LabelColBackColor.Location = new System.Drawing.Point(10, 21);
            this.m_LabelColBackColor.Name = "m_LabelColBackColor";
            this.m_LabelColBackColor.Size = new System.Drawing.Size(62, 13);
            this.m_LabelColBackColor.TabIndex = 35;
            this.m_LabelColBackColor.Text = "BackColor :";
            // 
            // CFrmVisualSettingsArbitrageWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 376);
            this.Controls.Add(this.m_GrpBoxColumnHeader);
            this.Controls.Add(this.m_GrpBoxLabelSettings);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOK);
            this.Controls.Add(this.m_GroupBoxColors);
            this.Controls.Add(this.m_GroupBoxFont);
            this.Controls.Add(this.m_GroupBoxMisc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmVisualSettingsArbitrageWatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visual Settings";
            this.Load += new System.EventHandler(this.FrmVisualSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmVisualSettings_KeyDown);
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.m_GroupBoxFont.ResumeLayout(false);
            this.m_GroupBoxFont.PerformLayout();
            this.m_GroupBoxColors.ResumeLayout(false);
            this.m_GroupBoxColors.PerformLayout();
            this.m_GroupBoxMisc.ResumeLayout(false);
            this.m_GroupBoxMisc.PerformLayout();
            this.m_GrpBoxLabelSettings.ResumeLayout(false);
            this.m_GrpBoxLabelSettings.PerformLayout();
            this.m_GrpBoxColumnHeader.ResumeLayout(false);
            this.m_GrpBoxColumnHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_GroupBoxFont;
        private System.Windows.Forms.Label m_LabelFont;
        private System.Windows.Forms.GroupBox m_GroupBoxColors;
        private System.Windows.Forms.Label m_LabelHighlightBar;
        private System.Windows.Forms.Label m_LabelBounceBar;
        private System.Windows.Forms.Label m_LabelEvenRow;
        private System.Windows.Forms.Label m_LabelUptick;
        private System.Windows.Forms.Label m_LabelBackColor;
        private System.Windows.Forms.Label m_LabelOddRow;
        private System.Windows.Forms.Label m_LabelDownTick;
        private System.Windows.Forms.Label m_LabelForeColor;
        private System.Windows.Forms.GroupBox m_GroupBoxMisc;
        private FennoRel.CTickerPlantButton m_BtnFont;
        private FennoRel.CTickerPlantButton m_BtnBounceBar;
        private FennoRel.CTickerPlantButton m_BtnEvenRow;
        private FennoRel.CTickerPlantButton m_BtnUptick;
        private FennoRel.CTickerPlantButton m_BtnBackColor;
        private FennoRel.CTickerPlantButton m_BtnOddRow;
        private FennoRel.CTickerPlantButton m_BtnDownTick;
        private FennoRel.CTickerPlantButton m_BtnForeColor;
        private FennoRel.CTickerPlantButton m_BtnHighlightBar;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxAllowSort;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxShowGrid;
        private FennoRel.CTickerPlantButton m_BtnOK;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private System.Windows.Forms.ToolTip m_ToolTipVisualSettings;
        private System.Windows.Forms.GroupBox m_GrpBoxLabelSettings;
        private FennoRel.CTickerPlantButton m_BtnLblFont;
        private System.Windows.Forms.Label m_LabelFontLabelSettings;
        private FennoRel.CTickerPlantButton m_BtnLblForeColor;
        private FennoRel.CTickerPlantButton m_BtnLblBackColor;
        private System.Windows.Forms.Label m_LabelForeColorLblSettings;
        private System.Windows.Forms.Label m_LabelBackColorLblSettings;
        private FennoRel.CTickerPlantButton m_btnGridColor;
        private System.Windows.Forms.Label m_LabelGridColor;
        private System.Windows.Forms.GroupBox m_GrpBoxColumnHeader;
        private FennoRel.CTickerPlantButton m_BtnColForeColor;
        private FennoRel.CTickerPlantButton m_BtnColBackColor;
        private System.Windows.Forms.Label m_LabelColForeColor;
        private System.Windows.Forms.Label m_LabelColBackColor;
    }
}
