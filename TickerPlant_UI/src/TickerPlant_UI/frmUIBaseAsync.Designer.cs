using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public abstract partial class frmUIBaseAsync
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code
        protected System.Windows.Forms.Panel m_PanelFront;
        private System.Windows.Forms.PictureBox m_TPPictureBox;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the container which holds the components
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PanelFront = new System.Windows.Forms.Panel();
            this.m_TPPictureBox = new System.Windows.Forms.PictureBox();
            
            this.m_PanelFront.SuspendLayout();
            
            ((System.ComponentModel.ISupportInitialize)(this.m_TPPictureBox)).BeginInit();
            this.SuspendLayout();
            
            this.m_PanelFront.Controls.Add(this.m_TPPictureBox);
            this.m_PanelFront.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelFront.Location = new System.Drawing.Point(0, 0);
            this.m_PanelFront.Name = "m_PanelFront";
            this.m_PanelFront.Size = new System.Drawing.Size(860, 305);
            this.m_PanelFront.TabIndex = 1;
            this.m_PanelFront.Visible = false;

            this.m_TPPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TPPictureBox.Image = global::TickerPlant_UI.Properties.Resources.animated_progress;
            this.m_TPPictureBox.ImageLocation = "";
            this.m_TPPictureBox.Location = new System.Drawing.Point(0, 0);
            this.m_TPPictureBox.Name = "m_TPPictureBox";
            this.m_TPPictureBox.Size = new System.Drawing.Size(860, 305);
            this.m_TPPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_TPPictureBox.TabIndex = 1;
            this.m_TPPictureBox.TabStop = false;
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(860, 305);
            this.Controls.Add(this.m_PanelFront);
            this.Name = "frmUIBaseAsync";
            this.Text = "frmUIBaseAsync";

            this.m_PanelFront.ResumeLayout(false);
           
            ((System.ComponentModel.ISupportInitialize)(this.m_TPPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion



       
    }
}
