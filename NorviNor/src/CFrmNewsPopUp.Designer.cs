using System;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using System.Media;
namespace NorviNor
{
	public partial class CFrmNewsPopUp : Form
	{
		private System.ComponentModel.IContainer components;
		private FennoRel.CTickerPlantButton m_BtnClose;
		private FennoRel.CTickerPlantLabel m_LabelMessage;
		private FennoRel.CTickerPlantLabel m_LabelTime;
		private FennoRel.CTickerPlantLabel m_LabelDate;
		private System.Windows.Forms.GroupBox m_GroupBoxNews;
		private FennoRel.CTickerPlantLabel m_LabelSource;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewsPopUp));
            this.m_GroupBoxNews = new System.Windows.Forms.GroupBox();
            this.m_LabelSource = new FennoRel.CTickerPlantLabel();
            this.m_LabelMessage = new FennoRel.CTickerPlantLabel();
            this.m_LabelDate = new FennoRel.CTickerPlantLabel();
            this.m_BtnClose = new FennoRel.CTickerPlantButton();
            this.m_LabelTime = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxNews.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxNews
            // 
            this.m_GroupBoxNews.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxNews.Controls.Add(this.m_LabelMessage);
            this.m_GroupBoxNews.Location = new System.Drawing.Point(12, 26);
            this.m_GroupBoxNews.Name = "m_GroupBoxNews";
            this.m_GroupBoxNews.Size = new System.Drawing.Size(430, 65);
            this.m_GroupBoxNews.TabIndex = 8;
            this.m_GroupBoxNews.TabStop = false;
            // 
            // m_LabelSource
            // 
            this.m_LabelSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_LabelSource.AutoSize = true;
            this.m_LabelSource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSource.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSource.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelSource.Location = new System.Drawing.Point(191, 9);
            this.m_LabelSource.Name = "m_LabelSource";
            this.m_LabelSource.Size = new System.Drawing.Size(55, 13);
            this.m_LabelSource.TabIndex = 9;
            this.m_LabelSource.Text = "Source : ";
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.BackColor = System.Drawing.Color.AliceBlue;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelMessage.ForeColor = System.Drawing.Color.Navy;
            this.m_LabelMessage.Location = new System.Drawing.Point(5, 11);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(419, 48);
            this.m_LabelMessage.TabIndex = 5;
            this.m_LabelMessage.Text = "News :                                                                             ";
            this.m_LabelMessage.Click += new System.EventHandler(this.m_LabelMessage_Click);
            this.m_LabelMessage.MouseHover += new System.EventHandler(this.m_LabelMessage_MouseHover);
            this.m_LabelMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_LabelMessage_MouseMove);
            // 
            // m_LabelDate
            // 
            this.m_LabelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_LabelDate.AutoSize = true;
            this.m_LabelDate.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelDate.Location = new System.Drawing.Point(15, 9);
            this.m_LabelDate.Name = "m_LabelDate";
            this.m_LabelDate.Size = new System.Drawing.Size(43, 13);
            this.m_LabelDate.TabIndex = 7;
            this.m_LabelDate.Text = "Date : ";
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_BtnClose.FlatAppearance.BorderSize = 0;
            this.m_BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.Location = new System.Drawing.Point(375, 5);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(61, 20);
            this.m_BtnClose.TabIndex = 6;
            this.m_BtnClose.Text = "Close";
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_LabelTime
            // 
            this.m_LabelTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_LabelTime.AutoSize = true;
            this.m_LabelTime.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelTime.Location = new System.Drawing.Point(112, 9);
            this.m_LabelTime.Name = "m_LabelTime";
            this.m_LabelTime.Size = new System.Drawing.Size(44, 13);
            this.m_LabelTime.TabIndex = 4;
            this.m_LabelTime.Text = "Time : ";
            // 
            // CFrmNewsPopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(453, 99);
            this.Controls.Add(this.m_LabelSource);
            this.Controls.Add(this.m_GroupBoxNews);
            this.Controls.Add(this.m_LabelDate);
            this.Controls.Add(this.m_BtnClose);
            this.Controls.Add(this.m_LabelTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFrmNewsPopUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "News Alert";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmNewsPopUp_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmNewsPopUp_FormClosing);
            this.m_GroupBoxNews.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
	}
}
