namespace TickerPlant_UI
{
    partial class CFrmAlertPopUp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_LabelMessage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label m_LabelTime;
        private System.Windows.Forms.RichTextBox m_RichTxtBoxMsg;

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

        private void InitializeComponent()
        {
            System.Windows.Forms.PictureBox m_objPictureBox;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmAlertPopUp));
            this.m_LabelMessage = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_RichTxtBoxMsg = new System.Windows.Forms.RichTextBox();
            this.m_LabelTime = new System.Windows.Forms.Label();
            m_objPictureBox = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_objPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMessage.Location = new System.Drawing.Point(47, 31);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(40, 13);
            this.m_LabelMessage.TabIndex = 1;
            this.m_LabelMessage.Text = "Alert : ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_RichTxtBoxMsg);
            this.groupBox1.Controls.Add(this.m_LabelTime);
            this.groupBox1.Controls.Add(m_objPictureBox);
            this.groupBox1.Controls.Add(this.m_LabelMessage);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(336, 77);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // m_RichTxtBoxMsg
            // 
            this.m_RichTxtBoxMsg.BackColor = System.Drawing.SystemColors.Control;
            this.m_RichTxtBoxMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTxtBoxMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTxtBoxMsg.Location = new System.Drawing.Point(50, 30);
            this.m_RichTxtBoxMsg.Name = "m_RichTxtBoxMsg";
            this.m_RichTxtBoxMsg.ReadOnly = true;
            this.m_RichTxtBoxMsg.Size = new System.Drawing.Size(280, 40);
            this.m_RichTxtBoxMsg.TabIndex = 3;
            this.m_RichTxtBoxMsg.Text = "";
            // 
            // m_LabelTime
            // 
            this.m_LabelTime.AutoSize = true;
            this.m_LabelTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTime.Location = new System.Drawing.Point(47, 10);
            this.m_LabelTime.Name = "m_LabelTime";
            this.m_LabelTime.Size = new System.Drawing.Size(39, 13);
            this.m_LabelTime.TabIndex = 2;
            this.m_LabelTime.Text = "Time : ";
            // 
            // m_objPictureBox
            // 
            m_objPictureBox.BackColor = System.Drawing.Color.Transparent;
            m_objPictureBox.ErrorImage = global::TickerPlant_UI.Properties.Resources.Alert_Note;
            m_objPictureBox.Image = global::TickerPlant_UI.Properties.Resources.Alert_Note;
            m_objPictureBox.InitialImage = global::TickerPlant_UI.Properties.Resources.Alert_Note;
            m_objPictureBox.Location = new System.Drawing.Point(6, 10);
            m_objPictureBox.Name = "m_objPictureBox";
            m_objPictureBox.Size = new System.Drawing.Size(35, 40);
            m_objPictureBox.TabIndex = 0;
            m_objPictureBox.TabStop = false;
            // 
            // CFrmAlertPopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 82);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmAlertPopUp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmAlertPopUp_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmAlertPopUp_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_objPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
