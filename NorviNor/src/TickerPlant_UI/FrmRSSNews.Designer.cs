namespace TickerPlant_UI
{
    partial class FrmRSSNews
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_PanelNews = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_SplitContainerNews = new System.Windows.Forms.SplitContainer();
            this.m_DataGridViewStaticNews = new FennoRel.DataGridViewControl();
            this.m_PanelSubContainer = new System.Windows.Forms.Panel();
            this.m_PanelWebBrowser = new System.Windows.Forms.Panel();
            this.m_WebBrowserPlattsDetail = new System.Windows.Forms.WebBrowser();
            this.m_PanelDownloadStatus = new System.Windows.Forms.Panel();
            this.m_LabelStatus = new System.Windows.Forms.Label();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_ProgressbarDownloading = new System.Windows.Forms.ProgressBar();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_GroupHeader = new System.Windows.Forms.GroupBox();
            this.m_ComboCategory = new FennoRel.CTickerPlantComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_ComboBoxSource = new FennoRel.CTickerPlantComboBox();
            this.m_BtnGO = new System.Windows.Forms.Button();
            this.m_PanelDateRange = new System.Windows.Forms.Panel();
            this.m_BtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_LblFromDate = new System.Windows.Forms.Label();
            this.m_LblToDate = new System.Windows.Forms.Label();
            this.m_BtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TextboxFromDate = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_TextboxToDate = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxNewsCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnHideHeader = new FennoRel.CTickerPlantButton();
            this.m_CheckAllowWrap = new FennoRel.CTickerPlantCheckBox();
            this.m_panelProfileBased = new System.Windows.Forms.Panel();
            this.m_BtnApplyProfile = new FennoRel.CTickerPlantButton();
            this.m_ComboProfile = new FennoRel.CTickerPlantComboBox();
            this.m_PanelNews.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_SplitContainerNews.Panel1.SuspendLayout();
            this.m_SplitContainerNews.Panel2.SuspendLayout();
            this.m_SplitContainerNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewStaticNews)).BeginInit();
            this.m_PanelSubContainer.SuspendLayout();
            this.m_PanelWebBrowser.SuspendLayout();
            this.m_PanelDownloadStatus.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_GroupHeader.SuspendLayout();
            this.m_PanelDateRange.SuspendLayout();
            this.m_panelProfileBased.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelNews
            // 
            this.m_PanelNews.Controls.Add(this.m_PanelGridView);
            this.m_PanelNews.Controls.Add(this.m_PanelHeader);
            this.m_PanelNews.Controls.Add(this.m_BtnHideHeader);
            this.m_PanelNews.Controls.Add(this.m_CheckAllowWrap);
            this.m_PanelNews.Controls.Add(this.m_panelProfileBased);
            this.m_PanelNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelNews.Location = new System.Drawing.Point(0, 0);
            this.m_PanelNews.Name = "m_PanelNews";
            this.m_PanelNews.Size = new System.Drawing.Size(1024, 548);
            this.m_PanelNews.TabIndex = 82;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_SplitContainerNews);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 76);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1024, 472);
            this.m_PanelGridView.TabIndex = 82;
            // 
            // m_SplitContainerNews
            // 
            this.m_SplitContainerNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerNews.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerNews.Name = "m_SplitContainerNews";
            // 
            // m_SplitContainerNews.Panel1
            // 
            this.m_SplitContainerNews.Panel1.Controls.Add(this.m_DataGridViewStaticNews);
            this.m_SplitContainerNews.Panel1MinSize = 0;
            // 
            // m_SplitContainerNews.Panel2
            // 
            this.m_SplitContainerNews.Panel2.Controls.Add(this.m_PanelSubContainer);
            this.m_SplitContainerNews.Size = new System.Drawing.Size(1024, 472);
            this.m_SplitContainerNews.SplitterDistance = 245;
            this.m_SplitContainerNews.TabIndex = 81;
            // 
            // m_DataGridViewStaticNews
            // 
            this.m_DataGridViewStaticNews.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewStaticNews.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_DataGridViewStaticNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewStaticNews.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_DataGridViewStaticNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewStaticNews.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridViewStaticNews.MultiSelect = false;
            this.m_DataGridViewStaticNews.Name = "m_DataGridViewStaticNews";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewStaticNews.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_DataGridViewStaticNews.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewStaticNews.Size = new System.Drawing.Size(245, 472);
            this.m_DataGridViewStaticNews.TabIndex = 82;
            this.m_DataGridViewStaticNews.Click += new System.EventHandler(this.m_DataGridViewStaticNews_Click);
            // 
            // m_PanelSubContainer
            // 
            this.m_PanelSubContainer.Controls.Add(this.m_PanelWebBrowser);
            this.m_PanelSubContainer.Controls.Add(this.m_PanelDownloadStatus);
            this.m_PanelSubContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelSubContainer.Location = new System.Drawing.Point(0, 0);
            this.m_PanelSubContainer.Name = "m_PanelSubContainer";
            this.m_PanelSubContainer.Size = new System.Drawing.Size(775, 472);
            this.m_PanelSubContainer.TabIndex = 29;
            // 
            // m_PanelWebBrowser
            // 
            this.m_PanelWebBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelWebBrowser.Controls.Add(this.m_WebBrowserPlattsDetail);
            this.m_PanelWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_PanelWebBrowser.Name = "m_PanelWebBrowser";
            this.m_PanelWebBrowser.Size = new System.Drawing.Size(775, 472);
            this.m_PanelWebBrowser.TabIndex = 31;
            // 
            // m_WebBrowserPlattsDetail
            // 
            this.m_WebBrowserPlattsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebBrowserPlattsDetail.IsWebBrowserContextMenuEnabled = false;
            this.m_WebBrowserPlattsDetail.Location = new System.Drawing.Point(0, 0);
            this.m_WebBrowserPlattsDetail.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_WebBrowserPlattsDetail.Name = "m_WebBrowserPlattsDetail";
            this.m_WebBrowserPlattsDetail.Size = new System.Drawing.Size(773, 470);
            this.m_WebBrowserPlattsDetail.TabIndex = 28;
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
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.Color.Silver;
            this.m_PanelHeader.Controls.Add(this.m_GroupHeader);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.ForeColor = System.Drawing.Color.Black;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1024, 76);
            this.m_PanelHeader.TabIndex = 81;
            // 
            // m_GroupHeader
            // 
            this.m_GroupHeader.Controls.Add(this.m_BtnLastPosition);
            this.m_GroupHeader.Controls.Add(this.m_BtnFirstPosition);
            this.m_GroupHeader.Controls.Add(this.m_TxtBoxNewsCounter);
            this.m_GroupHeader.Controls.Add(this.m_PanelDateRange);
            this.m_GroupHeader.Controls.Add(this.m_BtnGO);
            this.m_GroupHeader.Controls.Add(this.m_BtnPrevious);
            this.m_GroupHeader.Controls.Add(this.m_ComboBoxSource);
            this.m_GroupHeader.Controls.Add(this.label3);
            this.m_GroupHeader.Controls.Add(this.label2);
            this.m_GroupHeader.Controls.Add(this.m_BtnNext);
            this.m_GroupHeader.Controls.Add(this.txtSearch);
            this.m_GroupHeader.Controls.Add(this.label1);
            this.m_GroupHeader.Controls.Add(this.m_ComboCategory);
            this.m_GroupHeader.Location = new System.Drawing.Point(2, -3);
            this.m_GroupHeader.Name = "m_GroupHeader";
            this.m_GroupHeader.Size = new System.Drawing.Size(1022, 74);
            this.m_GroupHeader.TabIndex = 13;
            this.m_GroupHeader.TabStop = false;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.Enabled = false;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::NorviNor.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(947, 43);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(19, 20);
            this.m_BtnLastPosition.TabIndex = 29;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::NorviNor.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(722, 43);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(19, 20);
            this.m_BtnFirstPosition.TabIndex = 29;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_TxtBoxNewsCounter
            // 
            this.m_TxtBoxNewsCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxNewsCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxNewsCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxNewsCounter.Location = new System.Drawing.Point(787, 43);
            this.m_TxtBoxNewsCounter.Name = "m_TxtBoxNewsCounter";
            this.m_TxtBoxNewsCounter.ReadOnly = true;
            this.m_TxtBoxNewsCounter.Size = new System.Drawing.Size(108, 20);
            this.m_TxtBoxNewsCounter.TabIndex = 29;
            this.m_TxtBoxNewsCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_PanelDateRange
            // 
            this.m_PanelDateRange.Controls.Add(this.m_BtnFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_LblFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_LblToDate);
            this.m_PanelDateRange.Controls.Add(this.m_BtnToDate);
            this.m_PanelDateRange.Controls.Add(this.m_TextboxFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_TextboxToDate);
            this.m_PanelDateRange.Location = new System.Drawing.Point(624, 11);
            this.m_PanelDateRange.Name = "m_PanelDateRange";
            this.m_PanelDateRange.Size = new System.Drawing.Size(258, 26);
            this.m_PanelDateRange.TabIndex = 29;
            // 
            // m_BtnFromDate
            // 
            this.m_BtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFromDate.Image = global::NorviNor.Properties.Resources.calbtn;
            this.m_BtnFromDate.Location = new System.Drawing.Point(114, 6);
            this.m_BtnFromDate.Name = "m_BtnFromDate";
            this.m_BtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnFromDate.TabIndex = 32;
            this.m_BtnFromDate.UseVisualStyleBackColor = true;
            this.m_BtnFromDate.Click += new System.EventHandler(this.m_BtnFromDate_Click);
            // 
            // m_LblFromDate
            // 
            this.m_LblFromDate.AutoSize = true;
            this.m_LblFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LblFromDate.Location = new System.Drawing.Point(2, 7);
            this.m_LblFromDate.Margin = new System.Windows.Forms.Padding(30);
            this.m_LblFromDate.Name = "m_LblFromDate";
            this.m_LblFromDate.Size = new System.Drawing.Size(35, 13);
            this.m_LblFromDate.TabIndex = 21;
            this.m_LblFromDate.Text = "From:";
            // 
            // m_LblToDate
            // 
            this.m_LblToDate.AutoSize = true;
            this.m_LblToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LblToDate.Location = new System.Drawing.Point(139, 7);
            this.m_LblToDate.Margin = new System.Windows.Forms.Padding(30);
            this.m_LblToDate.Name = "m_LblToDate";
            this.m_LblToDate.Size = new System.Drawing.Size(23, 13);
            this.m_LblToDate.TabIndex = 23;
            this.m_LblToDate.Text = "To:";
            // 
            // m_BtnToDate
            // 
            this.m_BtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnToDate.Image = global::NorviNor.Properties.Resources.calbtn;
            this.m_BtnToDate.Location = new System.Drawing.Point(233, 6);
            this.m_BtnToDate.Name = "m_BtnToDate";
            this.m_BtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnToDate.TabIndex = 35;
            this.m_BtnToDate.UseVisualStyleBackColor = true;
            this.m_BtnToDate.Click += new System.EventHandler(this.m_BtnToDate_Click_1);
            // 
            // m_TextboxFromDate
            // 
            this.m_TextboxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TextboxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextboxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextboxFromDate.Location = new System.Drawing.Point(38, 3);
            this.m_TextboxFromDate.Name = "m_TextboxFromDate";
            this.m_TextboxFromDate.ReadOnly = true;
            this.m_TextboxFromDate.Size = new System.Drawing.Size(70, 21);
            this.m_TextboxFromDate.TabIndex = 33;
            // 
            // m_TextboxToDate
            // 
            this.m_TextboxToDate.BackColor = System.Drawing.Color.White;
            this.m_TextboxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextboxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextboxToDate.Location = new System.Drawing.Point(163, 3);
            this.m_TextboxToDate.Name = "m_TextboxToDate";
            this.m_TextboxToDate.ReadOnly = true;
            this.m_TextboxToDate.Size = new System.Drawing.Size(70, 21);
            this.m_TextboxToDate.TabIndex = 34;
            // 
            // m_BtnGO
            // 
            this.m_BtnGO.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnGO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnGO.ForeColor = System.Drawing.Color.Black;
            this.m_BtnGO.Location = new System.Drawing.Point(887, 13);
            this.m_BtnGO.Margin = new System.Windows.Forms.Padding(2);
            this.m_BtnGO.Name = "m_BtnGO";
            this.m_BtnGO.Size = new System.Drawing.Size(59, 24);
            this.m_BtnGO.TabIndex = 36;
            this.m_BtnGO.Text = "Apply";
            this.m_BtnGO.UseVisualStyleBackColor = false;
            this.m_BtnGO.Click += new System.EventHandler(this.m_BtnGO_Click);
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::NorviNor.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(745, 43);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(37, 20);
            this.m_BtnPrevious.TabIndex = 31;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_ComboBoxSource
            // 
            this.m_ComboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxSource.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxSource.FormattingEnabled = true;
            this.m_ComboBoxSource.Location = new System.Drawing.Point(56, 12);
            this.m_ComboBoxSource.Name = "m_ComboBoxSource";
            this.m_ComboBoxSource.Size = new System.Drawing.Size(121, 21);
            this.m_ComboBoxSource.TabIndex = 31;
            this.m_ComboBoxSource.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxSource_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Source:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(385, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Search Text :";
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = global::NorviNor.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(901, 43);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(41, 20);
            this.m_BtnNext.TabIndex = 32;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(462, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(156, 20);
            this.txtSearch.TabIndex = 27;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(185, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Category :";
            // 
            // m_ComboCategory
            // 
            this.m_ComboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCategory.DropDownWidth = 80;
            this.m_ComboCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboCategory.FormattingEnabled = true;
            this.m_ComboCategory.Location = new System.Drawing.Point(246, 12);
            this.m_ComboCategory.Name = "m_ComboCategory";
            this.m_ComboCategory.Size = new System.Drawing.Size(120, 21);
            this.m_ComboCategory.TabIndex = 1;
            this.m_ComboCategory.SelectedIndexChanged += new System.EventHandler(this.m_ComboCategory_SelectedIndexChanged);
            // 
            // m_BtnHideHeader
            // 
            this.m_BtnHideHeader.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnHideHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnHideHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnHideHeader.Image = global::NorviNor.Properties.Resources.Up_Arrow1;
            this.m_BtnHideHeader.Location = new System.Drawing.Point(803, 2);
            this.m_BtnHideHeader.Name = "m_BtnHideHeader";
            this.m_BtnHideHeader.Size = new System.Drawing.Size(17, 18);
            this.m_BtnHideHeader.TabIndex = 6;
            this.m_BtnHideHeader.UseVisualStyleBackColor = true;
            this.m_BtnHideHeader.Visible = false;
            // 
            // m_CheckAllowWrap
            // 
            this.m_CheckAllowWrap.AutoSize = true;
            this.m_CheckAllowWrap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckAllowWrap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_CheckAllowWrap.Location = new System.Drawing.Point(775, 17);
            this.m_CheckAllowWrap.Name = "m_CheckAllowWrap";
            this.m_CheckAllowWrap.Size = new System.Drawing.Size(53, 17);
            this.m_CheckAllowWrap.TabIndex = 79;
            this.m_CheckAllowWrap.Text = "Wrap";
            this.m_CheckAllowWrap.UseVisualStyleBackColor = true;
            // 
            // m_panelProfileBased
            // 
            this.m_panelProfileBased.Controls.Add(this.m_BtnApplyProfile);
            this.m_panelProfileBased.Controls.Add(this.m_ComboProfile);
            this.m_panelProfileBased.Location = new System.Drawing.Point(1, 0);
            this.m_panelProfileBased.Name = "m_panelProfileBased";
            this.m_panelProfileBased.Size = new System.Drawing.Size(823, 40);
            this.m_panelProfileBased.TabIndex = 28;
            // 
            // m_BtnApplyProfile
            // 
            this.m_BtnApplyProfile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApplyProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApplyProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApplyProfile.Location = new System.Drawing.Point(231, 14);
            this.m_BtnApplyProfile.Name = "m_BtnApplyProfile";
            this.m_BtnApplyProfile.Size = new System.Drawing.Size(66, 23);
            this.m_BtnApplyProfile.TabIndex = 81;
            this.m_BtnApplyProfile.Text = "Apply";
            this.m_BtnApplyProfile.UseVisualStyleBackColor = true;
            // 
            // m_ComboProfile
            // 
            this.m_ComboProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboProfile.DropDownWidth = 80;
            this.m_ComboProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboProfile.FormattingEnabled = true;
            this.m_ComboProfile.Location = new System.Drawing.Point(17, 14);
            this.m_ComboProfile.Name = "m_ComboProfile";
            this.m_ComboProfile.Size = new System.Drawing.Size(203, 21);
            this.m_ComboProfile.TabIndex = 81;
            // 
            // FrmRSSNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 548);
            this.Controls.Add(this.m_PanelNews);
            this.KeyPreview = true;
            this.Name = "FrmRSSNews";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ticker Feed - Others";
            this.Load += new System.EventHandler(this.FrmRSSNews_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRSSNews_FormClosing);
            this.m_PanelNews.ResumeLayout(false);
            this.m_PanelNews.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            this.m_SplitContainerNews.Panel1.ResumeLayout(false);
            this.m_SplitContainerNews.Panel2.ResumeLayout(false);
            this.m_SplitContainerNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewStaticNews)).EndInit();
            this.m_PanelSubContainer.ResumeLayout(false);
            this.m_PanelWebBrowser.ResumeLayout(false);
            this.m_PanelDownloadStatus.ResumeLayout(false);
            this.m_PanelDownloadStatus.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_GroupHeader.ResumeLayout(false);
            this.m_GroupHeader.PerformLayout();
            this.m_PanelDateRange.ResumeLayout(false);
            this.m_PanelDateRange.PerformLayout();
            this.m_panelProfileBased.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_PanelNews;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.SplitContainer m_SplitContainerNews;
        private FennoRel.DataGridViewControl m_DataGridViewStaticNews;
        private System.Windows.Forms.Panel m_PanelSubContainer;
        private System.Windows.Forms.Panel m_PanelWebBrowser;
        private System.Windows.Forms.WebBrowser m_WebBrowserPlattsDetail;
        private System.Windows.Forms.Panel m_PanelDownloadStatus;
        private System.Windows.Forms.Label m_LabelStatus;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.ProgressBar m_ProgressbarDownloading;
        private FennoRel.CTickerPlantButton m_BtnHideHeader;
        private FennoRel.CTickerPlantCheckBox m_CheckAllowWrap;
        private System.Windows.Forms.Panel m_panelProfileBased;
        private FennoRel.CTickerPlantButton m_BtnApplyProfile;
        private FennoRel.CTickerPlantComboBox m_ComboProfile;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.GroupBox m_GroupHeader;
        private FennoRel.CTickerPlantComboBox m_ComboCategory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label3;
        private FennoRel.CTickerPlantComboBox m_ComboBoxSource;
        private System.Windows.Forms.Button m_BtnGO;
        private System.Windows.Forms.Panel m_PanelDateRange;
        private FennoRel.CTickerPlantButton m_BtnFromDate;
        private System.Windows.Forms.Label m_LblFromDate;
        private System.Windows.Forms.Label m_LblToDate;
        private FennoRel.CTickerPlantButton m_BtnToDate;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TextboxFromDate;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TextboxToDate;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.TextBox m_TxtBoxNewsCounter;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;


    }
}
