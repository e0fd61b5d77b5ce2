namespace SelveLor
{
    partial class CFrmBSEAnnouncementsOnlineDetails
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBSEAnnouncementsOnlineDetails));
            this.m_PrintDocument = new System.Drawing.Printing.PrintDocument();
            this.m_PrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PrintDialog = new System.Windows.Forms.PrintDialog();
            this.m_PanelAnnouncements = new System.Windows.Forms.Panel();
            this.m_PanelWebBrowser = new System.Windows.Forms.Panel();
            this.m_WebBrowserDetail = new System.Windows.Forms.WebBrowser();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_PanelRichTextBoxAndPictureBox = new System.Windows.Forms.Panel();
            this.m_RichTextBoxHeader = new FennoRel.CTickerPlantRichTextBox();
            this.m_PanelPictureBox = new System.Windows.Forms.Panel();
            this.m_PictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.m_PanelAttachment = new System.Windows.Forms.Panel();
            this.m_BtnAttachment = new System.Windows.Forms.Button();
            this.m_ContextMenuAttachments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelAnnouncements.SuspendLayout();
            this.m_PanelWebBrowser.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelRichTextBoxAndPictureBox.SuspendLayout();
            this.m_PanelPictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLoading)).BeginInit();
            this.m_PanelAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PrintPreviewDialog
            // 
            this.m_PrintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.m_PrintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.m_PrintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.m_PrintPreviewDialog.Document = this.m_PrintDocument;
            this.m_PrintPreviewDialog.Enabled = true;
            this.m_PrintPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("m_PrintPreviewDialog.Icon")));
            this.m_PrintPreviewDialog.Name = "printPreviewDialog1";
            this.m_PrintPreviewDialog.Visible = false;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(144, 48);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            // 
            // m_PrintDialog
            // 
            this.m_PrintDialog.Document = this.m_PrintDocument;
            this.m_PrintDialog.UseEXDialog = true;
            // 
            // m_PanelAnnouncements
            // 
            this.m_PanelAnnouncements.BackColor = System.Drawing.Color.Silver;
            this.m_PanelAnnouncements.Controls.Add(this.m_PanelWebBrowser);
            this.m_PanelAnnouncements.Controls.Add(this.m_PanelHeader);
            this.m_PanelAnnouncements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelAnnouncements.Location = new System.Drawing.Point(0, 0);
            this.m_PanelAnnouncements.Margin = new System.Windows.Forms.Padding(4);
            this.m_PanelAnnouncements.Name = "m_PanelAnnouncements";
            this.m_PanelAnnouncements.Size = new System.Drawing.Size(739, 193);
            this.m_PanelAnnouncements.TabIndex = 2;
            // 
            // m_PanelWebBrowser
            // 
            this.m_PanelWebBrowser.Controls.Add(this.m_WebBrowserDetail);
            this.m_PanelWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelWebBrowser.Location = new System.Drawing.Point(0, 26);
            this.m_PanelWebBrowser.Name = "m_PanelWebBrowser";
            this.m_PanelWebBrowser.Size = new System.Drawing.Size(739, 167);
            this.m_PanelWebBrowser.TabIndex = 6;
            // 
            // m_WebBrowserDetail
            // 
            this.m_WebBrowserDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebBrowserDetail.IsWebBrowserContextMenuEnabled = false;
            this.m_WebBrowserDetail.Location = new System.Drawing.Point(0, 0);
            this.m_WebBrowserDetail.Margin = new System.Windows.Forms.Padding(4);
            this.m_WebBrowserDetail.MinimumSize = new System.Drawing.Size(27, 25);
            this.m_WebBrowserDetail.Name = "m_WebBrowserDetail";
            this.m_WebBrowserDetail.Size = new System.Drawing.Size(739, 167);
            this.m_WebBrowserDetail.TabIndex = 1;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_PanelRichTextBoxAndPictureBox);
            this.m_PanelHeader.Controls.Add(this.m_PanelAttachment);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(739, 26);
            this.m_PanelHeader.TabIndex = 0;
            // 
            // m_PanelRichTextBoxAndPictureBox
            // 
            this.m_PanelRichTextBoxAndPictureBox.Controls.Add(this.m_RichTextBoxHeader);
            this.m_PanelRichTextBoxAndPictureBox.Controls.Add(this.m_PanelPictureBox);
            this.m_PanelRichTextBoxAndPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelRichTextBoxAndPictureBox.Location = new System.Drawing.Point(20, 0);
            this.m_PanelRichTextBoxAndPictureBox.Name = "m_PanelRichTextBoxAndPictureBox";
            this.m_PanelRichTextBoxAndPictureBox.Size = new System.Drawing.Size(719, 26);
            this.m_PanelRichTextBoxAndPictureBox.TabIndex = 2;
            // 
            // m_RichTextBoxHeader
            // 
            this.m_RichTextBoxHeader.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_RichTextBoxHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_RichTextBoxHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxHeader.ForeColor = System.Drawing.Color.Black;
            this.m_RichTextBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxHeader.Margin = new System.Windows.Forms.Padding(4);
            this.m_RichTextBoxHeader.Name = "m_RichTextBoxHeader";
            this.m_RichTextBoxHeader.ReadOnly = true;
            this.m_RichTextBoxHeader.Size = new System.Drawing.Size(698, 26);
            this.m_RichTextBoxHeader.TabIndex = 84;
            this.m_RichTextBoxHeader.Text = "";
            // 
            // m_PanelPictureBox
            // 
            this.m_PanelPictureBox.BackColor = System.Drawing.Color.LightGray;
            this.m_PanelPictureBox.Controls.Add(this.m_PictureBoxLoading);
            this.m_PanelPictureBox.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelPictureBox.Location = new System.Drawing.Point(698, 0);
            this.m_PanelPictureBox.Name = "m_PanelPictureBox";
            this.m_PanelPictureBox.Size = new System.Drawing.Size(21, 26);
            this.m_PanelPictureBox.TabIndex = 83;
            // 
            // m_PictureBoxLoading
            // 
            this.m_PictureBoxLoading.Image = global::SelveLor.Properties.Resources.loading;
            this.m_PictureBoxLoading.ImageLocation = "";
            this.m_PictureBoxLoading.Location = new System.Drawing.Point(2, 3);
            this.m_PictureBoxLoading.Name = "m_PictureBoxLoading";
            this.m_PictureBoxLoading.Size = new System.Drawing.Size(17, 21);
            this.m_PictureBoxLoading.TabIndex = 81;
            this.m_PictureBoxLoading.TabStop = false;
            this.m_PictureBoxLoading.Visible = false;
            // 
            // m_PanelAttachment
            // 
            this.m_PanelAttachment.BackColor = System.Drawing.Color.LightGray;
            this.m_PanelAttachment.Controls.Add(this.m_BtnAttachment);
            this.m_PanelAttachment.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelAttachment.Location = new System.Drawing.Point(0, 0);
            this.m_PanelAttachment.Name = "m_PanelAttachment";
            this.m_PanelAttachment.Size = new System.Drawing.Size(20, 26);
            this.m_PanelAttachment.TabIndex = 1;
            // 
            // m_BtnAttachment
            // 
            this.m_BtnAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_BtnAttachment.Image = global::SelveLor.Properties.Resources.attachment;
            this.m_BtnAttachment.Location = new System.Drawing.Point(0, 0);
            this.m_BtnAttachment.Name = "m_BtnAttachment";
            this.m_BtnAttachment.Size = new System.Drawing.Size(20, 26);
            this.m_BtnAttachment.TabIndex = 83;
            this.m_BtnAttachment.UseVisualStyleBackColor = true;
            this.m_BtnAttachment.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnAttachment_MouseClick);
            // 
            // m_ContextMenuAttachments
            // 
            this.m_ContextMenuAttachments.Name = "m_ContextMenuAttachments";
            this.m_ContextMenuAttachments.Size = new System.Drawing.Size(61, 4);
            // 
            // CFrmBSEAnnouncementsOnlineDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(739, 193);
            this.Controls.Add(this.m_PanelAnnouncements);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "CFrmBSEAnnouncementsOnlineDetails";
            this.Text = "BSEAnnouncementsDetails- Online";
            this.Load += new System.EventHandler(this.FrmBSEAnnouncementsOnlineDetails_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmBSEAnnouncementsOnlineDetails_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBSEAnnouncementsOnlineDetails_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelAnnouncements.ResumeLayout(false);
            this.m_PanelWebBrowser.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelRichTextBoxAndPictureBox.ResumeLayout(false);
            this.m_PanelPictureBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLoading)).EndInit();
            this.m_PanelAttachment.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Drawing.Printing.PrintDocument m_PrintDocument;
        private System.Windows.Forms.PrintPreviewDialog m_PrintPreviewDialog;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.PrintDialog m_PrintDialog;
        private System.Windows.Forms.Panel m_PanelAnnouncements;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuAttachments;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelWebBrowser;
        private System.Windows.Forms.WebBrowser m_WebBrowserDetail;
        private System.Windows.Forms.Panel m_PanelRichTextBoxAndPictureBox;
        private System.Windows.Forms.Panel m_PanelAttachment;
        private System.Windows.Forms.Button m_BtnAttachment;
        private System.Windows.Forms.Panel m_PanelPictureBox;
        private System.Windows.Forms.PictureBox m_PictureBoxLoading;
        private FennoRel.CTickerPlantRichTextBox m_RichTextBoxHeader;
        




    }
}
