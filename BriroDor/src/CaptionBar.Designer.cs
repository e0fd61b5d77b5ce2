namespace BriroDor
{
    partial class CaptionBar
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
            if (mapControlNameToContextMenu != null)
            {
                foreach (System.Windows.Forms.ToolStripMenuItem item in mapControlNameToContextMenu.Values)
                {
                    item.CheckedChanged -= new System.EventHandler(this.tlTMenu_CheckedChanged);
                }
            }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CaptionBar));
            this.m_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_BtnArrow = new System.Windows.Forms.Button();
            this.m_ImgList = new System.Windows.Forms.ImageList(this.components);
            this.m_BtnClose = new System.Windows.Forms.Button();
            this.m_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_TableLayoutPanel.ColumnCount = 3;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanel.Controls.Add(this.m_BtnArrow, 1, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_BtnClose, 2, 0);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Name = "tableLayoutPanel1";
            this.m_TableLayoutPanel.RowCount = 1;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(475, 14);
            this.m_TableLayoutPanel.TabIndex = 0;
            this.m_TableLayoutPanel.DoubleClick += new System.EventHandler(this.tableLayoutPanel1_DoubleClick);
            this.m_TableLayoutPanel.MouseLeave += new System.EventHandler(this.tableLayoutPanel1_MouseLeave);
            this.m_TableLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseDown);
            this.m_TableLayoutPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanel1_MouseMove);
            this.m_TableLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            this.m_TableLayoutPanel.MouseHover += new System.EventHandler(this.tableLayoutPanel1_MouseHover);
            // 
            // m_BtnArrow
            // 
            this.m_BtnArrow.FlatAppearance.BorderSize = 0;
            this.m_BtnArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnArrow.ImageIndex = 0;
            this.m_BtnArrow.ImageList = this.m_ImgList;
            this.m_BtnArrow.Location = new System.Drawing.Point(443, 0);
            this.m_BtnArrow.Margin = new System.Windows.Forms.Padding(0);
            this.m_BtnArrow.Name = "btnArrow";
            this.m_BtnArrow.Size = new System.Drawing.Size(16, 12);
            this.m_BtnArrow.TabIndex = 0;
            this.m_BtnArrow.TabStop = false;
            this.m_BtnArrow.UseVisualStyleBackColor = true;
            this.m_BtnArrow.Click += new System.EventHandler(this.m_BtnArrow_Click);
            // 
            // m_ImgList
            // 
            this.m_ImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.m_ImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgList.Images.SetKeyName(0, "DownIcon.ico");
            this.m_ImgList.Images.SetKeyName(1, "CloseIcon.ico");
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.FlatAppearance.BorderSize = 0;
            this.m_BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnClose.ImageIndex = 1;
            this.m_BtnClose.ImageList = this.m_ImgList;
            this.m_BtnClose.Location = new System.Drawing.Point(459, 0);
            this.m_BtnClose.Margin = new System.Windows.Forms.Padding(0);
            this.m_BtnClose.Name = "btnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(16, 13);
            this.m_BtnClose.TabIndex = 2;
            this.m_BtnClose.TabStop = false;
            this.m_BtnClose.UseVisualStyleBackColor = true;
            // 
            // CaptionBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "CaptionBar";
            this.Size = new System.Drawing.Size(475, 14);
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel;
        private System.Windows.Forms.ImageList m_ImgList;
        public System.Windows.Forms.Button m_BtnClose;
        public System.Windows.Forms.Button m_BtnArrow;

        #endregion
    }
}
