namespace TickerPlant_UI
{
    partial class FrmTICommentry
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cTickerPlantButton1 = new FennoRel.CTickerPlantButton();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_GroupHeader = new System.Windows.Forms.GroupBox();
            this.btnExpertProfile = new FennoRel.CTickerPlantButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSearch = new FennoRel.CTickerPlantButton();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_TICommentryExpertComboBox = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSearch = new FennoRel.CTickerPlantLabel();
            this.m_SplitContainerNews = new System.Windows.Forms.SplitContainer();
            this.m_dataGridViewCommentryNews = new FennoRel.DataGridViewControl();
            this.m_PanelSubContainer = new System.Windows.Forms.Panel();
            this.m_PanelWebBrowser = new System.Windows.Forms.Panel();
            this.rtfNewsDetail = new System.Windows.Forms.RichTextBox();
            this.m_PanelDownloadStatus = new System.Windows.Forms.Panel();
            this.m_LabelStatus = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_ProgressbarDownloading = new System.Windows.Forms.ProgressBar();
            this.m_PanelHeader.SuspendLayout();
            this.m_GroupHeader.SuspendLayout();
            this.m_SplitContainerNews.Panel1.SuspendLayout();
            this.m_SplitContainerNews.Panel2.SuspendLayout();
            this.m_SplitContainerNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewCommentryNews)).BeginInit();
            this.m_PanelSubContainer.SuspendLayout();
            this.m_PanelWebBrowser.SuspendLayout();
            this.m_PanelDownloadStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // cTickerPlantButton1
            // 
            this.cTickerPlantButton1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cTickerPlantButton1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantButton1.Location = new System.Drawing.Point(181, 9);
            this.cTickerPlantButton1.Name = "cTickerPlantButton1";
            this.cTickerPlantButton1.Size = new System.Drawing.Size(70, 25);
            this.cTickerPlantButton1.TabIndex = 1;
            this.cTickerPlantButton1.Text = "Submit";
            this.cTickerPlantButton1.UseVisualStyleBackColor = true;
            this.cTickerPlantButton1.Click += new System.EventHandler(this.cTickerPlantButton1_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.Color.Silver;
            this.m_PanelHeader.Controls.Add(this.m_GroupHeader);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.ForeColor = System.Drawing.Color.Black;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(664, 38);
            this.m_PanelHeader.TabIndex = 82;
            // 
            // m_GroupHeader
            // 
            this.m_GroupHeader.Controls.Add(this.btnExpertProfile);
            this.m_GroupHeader.Controls.Add(this.label3);
            this.m_GroupHeader.Controls.Add(this.cTickerPlantButton1);
            this.m_GroupHeader.Controls.Add(this.btnSearch);
            this.m_GroupHeader.Controls.Add(this.m_BtnApply);
            this.m_GroupHeader.Controls.Add(this.m_TICommentryExpertComboBox);
            this.m_GroupHeader.Controls.Add(this.m_LabelSearch);
            this.m_GroupHeader.Location = new System.Drawing.Point(2, -3);
            this.m_GroupHeader.Name = "m_GroupHeader";
            this.m_GroupHeader.Size = new System.Drawing.Size(623, 36);
            this.m_GroupHeader.TabIndex = 13;
            this.m_GroupHeader.TabStop = false;
            // 
            // btnExpertProfile
            // 
            this.btnExpertProfile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExpertProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnExpertProfile.Image = global::TickerPlant_UI.Properties.Resources.help3;
            this.btnExpertProfile.Location = new System.Drawing.Point(256, 10);
            this.btnExpertProfile.Name = "btnExpertProfile";
            this.btnExpertProfile.Size = new System.Drawing.Size(31, 25);
            this.btnExpertProfile.TabIndex = 31;
            this.btnExpertProfile.UseVisualStyleBackColor = true;
            this.btnExpertProfile.Click += new System.EventHandler(this.btnExpertProfile_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Expert :";
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSearch.Location = new System.Drawing.Point(624, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(67, 25);
            this.btnSearch.TabIndex = 29;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Visible = false;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(731, 34);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(32, 20);
            this.m_BtnApply.TabIndex = 25;
            this.m_BtnApply.Text = "Go";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Visible = false;
            // 
            // m_TICommentryExpertComboBox
            // 
            this.m_TICommentryExpertComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TICommentryExpertComboBox.DropDownWidth = 80;
            this.m_TICommentryExpertComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TICommentryExpertComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TICommentryExpertComboBox.FormattingEnabled = true;
            this.m_TICommentryExpertComboBox.Location = new System.Drawing.Point(55, 12);
            this.m_TICommentryExpertComboBox.Name = "m_TICommentryExpertComboBox";
            this.m_TICommentryExpertComboBox.Size = new System.Drawing.Size(120, 21);
            this.m_TICommentryExpertComboBox.TabIndex = 1;
            // 
            // m_LabelSearch
            // 
            this.m_LabelSearch.AutoSize = true;
            this.m_LabelSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelSearch.Location = new System.Drawing.Point(395, 38);
            this.m_LabelSearch.Name = "m_LabelSearch";
            this.m_LabelSearch.Size = new System.Drawing.Size(54, 13);
            this.m_LabelSearch.TabIndex = 5;
            this.m_LabelSearch.Text = "Search:-";
            this.m_LabelSearch.Visible = false;
            // 
            // m_SplitContainerNews
            // 
            this.m_SplitContainerNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerNews.Location = new System.Drawing.Point(0, 38);
            this.m_SplitContainerNews.Name = "m_SplitContainerNews";
            // 
            // m_SplitContainerNews.Panel1
            // 
            this.m_SplitContainerNews.Panel1.Controls.Add(this.m_dataGridViewCommentryNews);
            this.m_SplitContainerNews.Panel1MinSize = 0;
            // 
            // m_SplitContainerNews.Panel2
            // 
            this.m_SplitContainerNews.Panel2.Controls.Add(this.m_PanelSubContainer);
            this.m_SplitContainerNews.Size = new System.Drawing.Size(664, 451);
            this.m_SplitContainerNews.SplitterDistance = 160;
            this.m_SplitContainerNews.TabIndex = 83;
            // 
            // m_dataGridViewCommentryNews
            // 
            this.m_dataGridViewCommentryNews.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewCommentryNews.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewCommentryNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewCommentryNews.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridViewCommentryNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewCommentryNews.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewCommentryNews.MultiSelect = false;
            this.m_dataGridViewCommentryNews.Name = "m_dataGridViewCommentryNews";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewCommentryNews.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dataGridViewCommentryNews.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewCommentryNews.Size = new System.Drawing.Size(160, 451);
            this.m_dataGridViewCommentryNews.TabIndex = 82;
            this.m_dataGridViewCommentryNews.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dataGridViewCommentryNews_CellPainting);
            this.m_dataGridViewCommentryNews.Click += new System.EventHandler(this.m_dataGridViewCommentryNews_Click);
            // 
            // m_PanelSubContainer
            // 
            this.m_PanelSubContainer.Controls.Add(this.m_PanelWebBrowser);
            this.m_PanelSubContainer.Controls.Add(this.m_PanelDownloadStatus);
            this.m_PanelSubContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelSubContainer.Location = new System.Drawing.Point(0, 0);
            this.m_PanelSubContainer.Name = "m_PanelSubContainer";
            this.m_PanelSubContainer.Size = new System.Drawing.Size(500, 451);
            this.m_PanelSubContainer.TabIndex = 29;
            // 
            // m_PanelWebBrowser
            // 
            this.m_PanelWebBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelWebBrowser.Controls.Add(this.rtfNewsDetail);
            this.m_PanelWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_PanelWebBrowser.Name = "m_PanelWebBrowser";
            this.m_PanelWebBrowser.Size = new System.Drawing.Size(500, 451);
            this.m_PanelWebBrowser.TabIndex = 31;
            // 
            // rtfNewsDetail
            // 
            this.rtfNewsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtfNewsDetail.Location = new System.Drawing.Point(0, 0);
            this.rtfNewsDetail.Name = "rtfNewsDetail";
            this.rtfNewsDetail.ReadOnly = true;
            this.rtfNewsDetail.Size = new System.Drawing.Size(498, 449);
            this.rtfNewsDetail.TabIndex = 0;
            this.rtfNewsDetail.Text = "";
            // 
            // m_PanelDownloadStatus
            // 
            this.m_PanelDownloadStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_PanelDownloadStatus.Controls.Add(this.m_LabelStatus);
            this.m_PanelDownloadStatus.Controls.Add(this.m_btnCancel);
            this.m_PanelDownloadStatus.Controls.Add(this.m_ProgressbarDownloading);
            this.m_PanelDownloadStatus.Location = new System.Drawing.Point(-2, 341);
            this.m_PanelDownloadStatus.Name = "m_PanelDownloadStatus";
            this.m_PanelDownloadStatus.Size = new System.Drawing.Size(619, 25);
            this.m_PanelDownloadStatus.TabIndex = 32;
            this.m_PanelDownloadStatus.Visible = false;
            // 
            // m_LabelStatus
            // 
            this.m_LabelStatus.AutoSize = true;
            this.m_LabelStatus.Location = new System.Drawing.Point(239, 6);
            this.m_LabelStatus.Name = "m_LabelStatus";
            this.m_LabelStatus.Size = new System.Drawing.Size(0, 13);
            this.m_LabelStatus.TabIndex = 84;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnCancel.Location = new System.Drawing.Point(395, 0);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(120, 24);
            this.m_btnCancel.TabIndex = 83;
            this.m_btnCancel.Text = "Cancel Downloading";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Visible = false;
            // 
            // m_ProgressbarDownloading
            // 
            this.m_ProgressbarDownloading.Location = new System.Drawing.Point(11, 6);
            this.m_ProgressbarDownloading.Name = "m_ProgressbarDownloading";
            this.m_ProgressbarDownloading.Size = new System.Drawing.Size(215, 15);
            this.m_ProgressbarDownloading.TabIndex = 0;
            // 
            // FrmTICommentry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 489);
            this.Controls.Add(this.m_SplitContainerNews);
            this.Controls.Add(this.m_PanelHeader);
            this.Name = "FrmTICommentry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ticker Commentary";
            this.Load += new System.EventHandler(this.FrmTICommentry_Load);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_GroupHeader.ResumeLayout(false);
            this.m_GroupHeader.PerformLayout();
            this.m_SplitContainerNews.Panel1.ResumeLayout(false);
            this.m_SplitContainerNews.Panel2.ResumeLayout(false);
            this.m_SplitContainerNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewCommentryNews)).EndInit();
            this.m_PanelSubContainer.ResumeLayout(false);
            this.m_PanelWebBrowser.ResumeLayout(false);
            this.m_PanelDownloadStatus.ResumeLayout(false);
            this.m_PanelDownloadStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FennoRel.CTickerPlantButton cTickerPlantButton1;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.GroupBox m_GroupHeader;
        private System.Windows.Forms.Label label3;
        private FennoRel.CTickerPlantButton btnSearch;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private FennoRel.CTickerPlantComboBox m_TICommentryExpertComboBox;
        private FennoRel.CTickerPlantLabel m_LabelSearch;
        private System.Windows.Forms.SplitContainer m_SplitContainerNews;
        private FennoRel.DataGridViewControl m_dataGridViewCommentryNews;
        private System.Windows.Forms.Panel m_PanelSubContainer;
        private System.Windows.Forms.Panel m_PanelWebBrowser;
        private System.Windows.Forms.Panel m_PanelDownloadStatus;
        private System.Windows.Forms.Label m_LabelStatus;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.ProgressBar m_ProgressbarDownloading;
        private FennoRel.CTickerPlantButton btnExpertProfile;
        private System.Windows.Forms.RichTextBox rtfNewsDetail;
    }
}
