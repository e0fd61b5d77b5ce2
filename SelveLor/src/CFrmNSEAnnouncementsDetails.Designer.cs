namespace SelveLor
{
    partial class CFrmNSEAnnouncementsDetails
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNSEAnnouncementsDetails));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PrintDocument = new System.Drawing.Printing.PrintDocument();
            this.m_PrintDialog = new System.Windows.Forms.PrintDialog();
            this.m_PrintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.m_WebBrowserDetail = new System.Windows.Forms.WebBrowser();
            this.m_PanelAnnouncements = new System.Windows.Forms.Panel();
            this.m_RichTextBoxHeader = new FennoRel.CTickerPlantRichTextBox();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelAnnouncements.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(149, 48);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(148, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(148, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_PrintDialog
            // 
            this.m_PrintDialog.Document = this.m_PrintDocument;
            this.m_PrintDialog.UseEXDialog = true;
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
            // m_WebBrowserDetail
            // 
            this.m_WebBrowserDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebBrowserDetail.IsWebBrowserContextMenuEnabled = false;
            this.m_WebBrowserDetail.Location = new System.Drawing.Point(0, 33);
            this.m_WebBrowserDetail.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_WebBrowserDetail.Name = "m_WebBrowserDetail";
            this.m_WebBrowserDetail.Size = new System.Drawing.Size(596, 216);
            this.m_WebBrowserDetail.TabIndex = 1;
            // 
            // m_PanelAnnouncements
            // 
            this.m_PanelAnnouncements.Controls.Add(this.m_WebBrowserDetail);
            this.m_PanelAnnouncements.Controls.Add(this.m_RichTextBoxHeader);
            this.m_PanelAnnouncements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelAnnouncements.Location = new System.Drawing.Point(0, 0);
            this.m_PanelAnnouncements.Name = "m_PanelAnnouncements";
            this.m_PanelAnnouncements.Size = new System.Drawing.Size(596, 249);
            this.m_PanelAnnouncements.TabIndex = 3;
            // 
            // m_RichTextBoxHeader
            // 
            this.m_RichTextBoxHeader.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.m_RichTextBoxHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_RichTextBoxHeader.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_RichTextBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_RichTextBoxHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxHeader.ForeColor = System.Drawing.Color.LightBlue;
            this.m_RichTextBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxHeader.Name = "m_RichTextBoxHeader";
            this.m_RichTextBoxHeader.ReadOnly = true;
            this.m_RichTextBoxHeader.Size = new System.Drawing.Size(596, 33);
            this.m_RichTextBoxHeader.TabIndex = 3;
            this.m_RichTextBoxHeader.Text = "";
            // 
            // CFrmNSEAnnouncementsDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 249);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelAnnouncements);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.MinimizeBox = false;
            this.Name = "CFrmNSEAnnouncementsDetails";
            this.Text = "NSE Announcements Details";
            this.Load += new System.EventHandler(this.FrmNSEAnnouncementsDetails_Load);
            this.Click += new System.EventHandler(this.CFrmNSEAnnouncementsDetails_Click);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelAnnouncements.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
