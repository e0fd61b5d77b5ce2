using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Drawing.Printing;

namespace SelveLor
{
    partial class BoardMeetingDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoardMeetingDetails));
            this.m_RichTextBoxHeader = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // m_RichTextBoxHeader
            // 
            this.m_RichTextBoxHeader.BackColor = System.Drawing.SystemColors.InfoText;
            this.m_RichTextBoxHeader.ForeColor = System.Drawing.SystemColors.Info;
            this.m_RichTextBoxHeader.Location = new System.Drawing.Point(12, 12);
            this.m_RichTextBoxHeader.Name = "m_RichTextBoxHeader";
            this.m_RichTextBoxHeader.ReadOnly = true;
            this.m_RichTextBoxHeader.Size = new System.Drawing.Size(365, 73);
            this.m_RichTextBoxHeader.TabIndex = 1;
            this.m_RichTextBoxHeader.Text = "";
            // 
            // BoardMeetingDetails
            // 
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(612, 265);
            this.Controls.Add(this.m_RichTextBoxHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BoardMeetingDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Board Meeting Details";
            this.Resize += new System.EventHandler(this.BoardMeetingDetails_Resize);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
