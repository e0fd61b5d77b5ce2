namespace TickerPlant_UI
{
    partial class CFrmOptionIVandGreeksChart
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
            this.m_panelChart = new System.Windows.Forms.Panel();
            this.m_ZGraphPanel = new System.Windows.Forms.Panel();
            this.m_zedGraphControl = new ZedGraph.ZedGraphControl();
            this.m_panelHeader = new System.Windows.Forms.Panel();
            this.m_nlblChartType = new System.Windows.Forms.Label();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_TPComboBoxList = new System.Windows.Forms.ComboBox();
            this.m_panelChart.SuspendLayout();
            this.m_ZGraphPanel.SuspendLayout();
            this.m_panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelChart
            // 
            this.m_panelChart.Controls.Add(this.m_ZGraphPanel);
            this.m_panelChart.Controls.Add(this.m_panelHeader);
            this.m_panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelChart.Location = new System.Drawing.Point(0, 0);
            this.m_panelChart.Name = "m_panelChart";
            this.m_panelChart.Size = new System.Drawing.Size(1110, 434);
            this.m_panelChart.TabIndex = 0;
            // 
            // m_ZGraphPanel
            // 
            this.m_ZGraphPanel.Controls.Add(this.m_zedGraphControl);
            this.m_ZGraphPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ZGraphPanel.Location = new System.Drawing.Point(0, 38);
            this.m_ZGraphPanel.Name = "m_ZGraphPanel";
            this.m_ZGraphPanel.Size = new System.Drawing.Size(1110, 396);
            this.m_ZGraphPanel.TabIndex = 3;
            // 
            // m_zedGraphControl
            // 
            this.m_zedGraphControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_zedGraphControl.IsShowCursorValues = true;
            this.m_zedGraphControl.Location = new System.Drawing.Point(0, 0);
            this.m_zedGraphControl.Name = "m_zedGraphControl";
            this.m_zedGraphControl.ScrollGrace = 0D;
            this.m_zedGraphControl.ScrollMaxX = 0D;
            this.m_zedGraphControl.ScrollMaxY = 0D;
            this.m_zedGraphControl.ScrollMaxY2 = 0D;
            this.m_zedGraphControl.ScrollMinX = 0D;
            this.m_zedGraphControl.ScrollMinY = 0D;
            this.m_zedGraphControl.ScrollMinY2 = 0D;
            this.m_zedGraphControl.Size = new System.Drawing.Size(1110, 396);
            this.m_zedGraphControl.TabIndex = 4;
            // 
            // m_panelHeader
            // 
            this.m_panelHeader.Controls.Add(this.m_nlblChartType);
            this.m_panelHeader.Controls.Add(this.m_btnApply);
            this.m_panelHeader.Controls.Add(this.m_TPComboBoxList);
            this.m_panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_panelHeader.Name = "m_panelHeader";
            this.m_panelHeader.Size = new System.Drawing.Size(1110, 38);
            this.m_panelHeader.TabIndex = 2;
            // 
            // m_nlblChartType
            // 
            this.m_nlblChartType.AutoSize = true;
            this.m_nlblChartType.Location = new System.Drawing.Point(33, 11);
            this.m_nlblChartType.Name = "m_nlblChartType";
            this.m_nlblChartType.Size = new System.Drawing.Size(68, 13);
            this.m_nlblChartType.TabIndex = 2;
            this.m_nlblChartType.Text = "IV / Greeks :";
            // 
            // m_btnApply
            // 
            this.m_btnApply.Location = new System.Drawing.Point(253, 8);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(75, 23);
            this.m_btnApply.TabIndex = 1;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            this.m_btnApply.Visible = false;
            // 
            // m_TPComboBoxList
            // 
            this.m_TPComboBoxList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxList.FormattingEnabled = true;
            this.m_TPComboBoxList.Location = new System.Drawing.Point(110, 8);
            this.m_TPComboBoxList.Name = "m_TPComboBoxList";
            this.m_TPComboBoxList.Size = new System.Drawing.Size(121, 21);
            this.m_TPComboBoxList.TabIndex = 0;
            this.m_TPComboBoxList.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxList_SelectedIndexChanged);
            // 
            // CFrmOptionIVandGreeksChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1110, 434);
            this.Controls.Add(this.m_panelChart);
            this.Name = "CFrmOptionIVandGreeksChart";
            this.Text = "Option OI, IV & Greeks Chart";
            this.Load += new System.EventHandler(this.CFrmOptionIVandGreeksChart_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmOptionIVandGreeksChart_FormClosing);
            this.m_panelChart.ResumeLayout(false);
            this.m_ZGraphPanel.ResumeLayout(false);
            this.m_panelHeader.ResumeLayout(false);
            this.m_panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_panelChart;
        private System.Windows.Forms.Panel m_panelHeader;
        private System.Windows.Forms.ComboBox m_TPComboBoxList;
        private System.Windows.Forms.Button m_btnApply;
        private System.Windows.Forms.Label m_nlblChartType;
        private System.Windows.Forms.Panel m_ZGraphPanel;
        private ZedGraph.ZedGraphControl m_zedGraphControl;
    }
}
