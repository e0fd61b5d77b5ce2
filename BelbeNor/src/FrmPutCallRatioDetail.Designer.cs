namespace BelbeNor
{
    using System;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Drawing;
    partial class FrmPutCallRatioDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// TextBox Object for Heading - m_TxtBoxHeading
        /// </summary>
        private FennoRel.CLorvaDexTextBoxCaps m_TxtBoxHeading;

        /// <summary>
        /// Grid Object for PrintPreView and Printing Info - m_dgvDataGridView
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvDataGridView;

        /// <summary>
        /// collection of controls that appear in response to a right-click of the mouse on the grid - m_ContextMenuStrip
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;

        /// <summary>
        /// m_ToolStripMenuItemPrint
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;

        /// <summary>
        /// m_ToolStripMenuItemPrintPreView
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreView;

        /// <summary>
        /// m_ToolStripMenuItemExportExcel
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;

        /// <summary>
        /// Display the Exchange header - m_LblExchange
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblExchange;

        /// <summary>
        /// Display the Group By header - m_LblGroupBy
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblGroupBy;

        /// <summary>
        /// Diaplay Group By Value
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblUnderlyingGroupByValue;

        /// <summary>
        /// Diaplay Exchange Value
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LblExchangeValue;

        private FennoRel.CTickerPlantLabel m_LblLastUpdatetime;

        /// <summary>
        /// This Panel Holds the Exchange, Group By and the Exchange value.
        /// </summary>
        private System.Windows.Forms.Panel m_PanelHeader;

        private FennoRel.CTickerPlantLabel m_lblBasedOnValue;
        private FennoRel.CTickerPlantLabel m_lblBasedOn;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPutCallRatioDetail));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_dgvDataGridView = new FennoRel.DataGridViewControl();
            this.m_TxtBoxHeading = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LblExchange = new FennoRel.CTickerPlantLabel();
            this.m_LblGroupBy = new FennoRel.CTickerPlantLabel();
            this.m_LblUnderlyingGroupByValue = new FennoRel.CTickerPlantLabel();
            this.m_LblExchangeValue = new FennoRel.CTickerPlantLabel();
            this.m_LblLastUpdatetime = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_lblBasedOn = new FennoRel.CTickerPlantLabel();
            this.m_lblBasedOnValue = new FennoRel.CTickerPlantLabel();
            this.m_ContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDataGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreView,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(145, 70);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreView
            // 
            this.m_ToolStripMenuItemPrintPreView.Name = "m_ToolStripMenuItemPrintPreView";
            this.m_ToolStripMenuItemPrintPreView.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemPrintPreView.Text = "Print PreView";
            this.m_ToolStripMenuItemPrintPreView.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreView_Click);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_dgvDataGridView
            // 
            this.m_dgvDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvDataGridView.Location = new System.Drawing.Point(0, 58);
            this.m_dgvDataGridView.Name = "m_dgvDataGridView";
            this.m_dgvDataGridView.Size = new System.Drawing.Size(742, 408);
            this.m_dgvDataGridView.TabIndex = 4;
            this.m_dgvDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvDataGridView_CellPainting);
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.Multiline = true;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(742, 26);
            this.m_TxtBoxHeading.TabIndex = 0;
            // 
            // m_LblExchange
            // 
            this.m_LblExchange.AutoSize = true;
            this.m_LblExchange.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblExchange.Location = new System.Drawing.Point(3, 10);
            this.m_LblExchange.Name = "m_LblExchange";
            this.m_LblExchange.Size = new System.Drawing.Size(58, 13);
            this.m_LblExchange.TabIndex = 3;
            this.m_LblExchange.Text = "Exchange:";
            // 
            // m_LblGroupBy
            // 
            this.m_LblGroupBy.AutoSize = true;
            this.m_LblGroupBy.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblGroupBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblGroupBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblGroupBy.Location = new System.Drawing.Point(98, 10);
            this.m_LblGroupBy.Name = "m_LblGroupBy";
            this.m_LblGroupBy.Size = new System.Drawing.Size(55, 13);
            this.m_LblGroupBy.TabIndex = 4;
            this.m_LblGroupBy.Text = "Group By:";
            // 
            // m_LblUnderlyingGroupByValue
            // 
            this.m_LblUnderlyingGroupByValue.AutoSize = true;
            this.m_LblUnderlyingGroupByValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblUnderlyingGroupByValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblUnderlyingGroupByValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblUnderlyingGroupByValue.Location = new System.Drawing.Point(152, 10);
            this.m_LblUnderlyingGroupByValue.Name = "m_LblUnderlyingGroupByValue";
            this.m_LblUnderlyingGroupByValue.Size = new System.Drawing.Size(0, 13);
            this.m_LblUnderlyingGroupByValue.TabIndex = 6;
            // 
            // m_LblExchangeValue
            // 
            this.m_LblExchangeValue.AutoSize = true;
            this.m_LblExchangeValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblExchangeValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblExchangeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblExchangeValue.Location = new System.Drawing.Point(57, 10);
            this.m_LblExchangeValue.Name = "m_LblExchangeValue";
            this.m_LblExchangeValue.Size = new System.Drawing.Size(0, 13);
            this.m_LblExchangeValue.TabIndex = 5;
            // 
            // m_LblLastUpdatetime
            // 
            this.m_LblLastUpdatetime.AutoSize = true;
            this.m_LblLastUpdatetime.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblLastUpdatetime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblLastUpdatetime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblLastUpdatetime.Location = new System.Drawing.Point(322, 10);
            this.m_LblLastUpdatetime.Name = "m_LblLastUpdatetime";
            this.m_LblLastUpdatetime.Size = new System.Drawing.Size(0, 13);
            this.m_LblLastUpdatetime.TabIndex = 7;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_lblBasedOnValue);
            this.m_PanelHeader.Controls.Add(this.m_lblBasedOn);
            this.m_PanelHeader.Controls.Add(this.m_LblLastUpdatetime);
            this.m_PanelHeader.Controls.Add(this.m_LblExchangeValue);
            this.m_PanelHeader.Controls.Add(this.m_LblUnderlyingGroupByValue);
            this.m_PanelHeader.Controls.Add(this.m_LblGroupBy);
            this.m_PanelHeader.Controls.Add(this.m_LblExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(742, 32);
            this.m_PanelHeader.TabIndex = 3;
            // 
            // m_lblBasedOn
            // 
            this.m_lblBasedOn.AutoSize = true;
            this.m_lblBasedOn.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblBasedOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblBasedOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblBasedOn.Location = new System.Drawing.Point(216, 10);
            this.m_lblBasedOn.Name = "m_lblBasedOn";
            this.m_lblBasedOn.Size = new System.Drawing.Size(57, 13);
            this.m_lblBasedOn.TabIndex = 5;
            this.m_lblBasedOn.Text = "Based On:";
            // 
            // m_lblBasedOnValue
            // 
            this.m_lblBasedOnValue.AutoSize = true;
            this.m_lblBasedOnValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_lblBasedOnValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblBasedOnValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblBasedOnValue.Location = new System.Drawing.Point(273, 10);
            this.m_lblBasedOnValue.Name = "m_lblBasedOnValue";
            this.m_lblBasedOnValue.Size = new System.Drawing.Size(0, 13);
            this.m_lblBasedOnValue.TabIndex = 8;
            // 
            // FrmPutCallRatioDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 466);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvDataGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_TxtBoxHeading);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPutCallRatioDetail";
            this.Load += new System.EventHandler(this.FrmPutcallRatioDetail_Load);
            this.m_ContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvDataGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
