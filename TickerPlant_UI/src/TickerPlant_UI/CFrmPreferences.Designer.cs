using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_NCX;
using TickerPlant_MCX_SE;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_TPContributors;
using FennoRel;
using TickerPlant_CSE;

namespace TickerPlant_UI
{
    partial class CFrmPreferences
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmPreferences));
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 20;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnCancel, "Cancel");
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOK
            // 
            this.m_BtnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnOK.Location = new System.Drawing.Point(136, 398);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOK.TabIndex = 19;
            this.m_BtnOK.Text = "&OK";
            this.m_PreferencestoolTip.SetToolTip(this.m_BtnOK, "OK");
            this.m_BtnOK.UseVisualStyleBackColor = true;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // cLorvaDexButton12
            // 
            this.cLorvaDexButton12.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLorvaDexButton12.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexButton12.Location = new System.Drawing.Point(209, 48);
            this.cLorvaDexButton12.Name = "cLorvaDexButton12";
            this.cLorvaDexButton12.Size = new System.Drawing.Size(51, 25);
            this.cLorvaDexButton12.TabIndex = 27;
            this.cLorvaDexButton12.UseVisualStyleBackColor = false;
            // 
            // cLorvaDexButton13
            // 
            this.cLorvaDexButton13.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLorvaDexButton13.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.cLorvaDexButton13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexButton13.Location = new System.Drawing.Point(78, 48);
            this.cLorvaDexButton13.Name = "cLorvaDexButton13";
            this.cLorvaDexButton13.Size = new System.Drawing.Size(51, 25);
            this.cLorvaDexButton13.TabIndex = 26;
            this.cLorvaDexButton13.UseVisualStyleBackColor = false;
            // 
            // cLorvaDexButton14
            // 
            this.cLorvaDexButton14.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cLorvaDexButton14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cLorvaDexButton14.Location = new System.Drawing.Point(56, 18);
            this.cLorvaDexButton14.Name = "cLorvaDexButton14";
            this.cLorvaDexButton14.Size = new System.Drawing.Size(206, 24);
            this.cLorvaDexButton14.TabIndex = 3;
            this.cLorvaDexButton14.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Description";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Multiplier";
            this.dataGridViewTextBoxColumn6.MaxInputLength = 5;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.ToolTipText = "Enter Multiplier(10,100,1000 or 10000).";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Key";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Precision";
            this.dataGridViewTextBoxColumn8.MaxInputLength = 5;
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.ToolTipText = "Enter Precision between 1 to 4.";
            // 
            // cLorvaDexLabel2
            // 
            this.cLorvaDexLabel2.AutoSize = true;
            this.cLorvaDexLabel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cLorvaDexLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexLabel2.Location = new System.Drawing.Point(6, 90);
            this.cLorvaDexLabel2.Name = "cLorvaDexLabel2";
            this.cLorvaDexLabel2.Size = new System.Drawing.Size(86, 13);
            this.cLorvaDexLabel2.TabIndex = 27;
            this.cLorvaDexLabel2.Text = "Select Time 1:";
            // 
            // cLorvaDexCheckBoxAutoLoad
            // 
            this.cLorvaDexCheckBoxAutoLoad.AutoSize = true;
            this.cLorvaDexCheckBoxAutoLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexCheckBoxAutoLoad.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexCheckBoxAutoLoad.Location = new System.Drawing.Point(42, 285);
            this.cLorvaDexCheckBoxAutoLoad.Name = "cLorvaDexCheckBoxAutoLoad";
            this.cLorvaDexCheckBoxAutoLoad.Size = new System.Drawing.Size(80, 17);
            this.cLorvaDexCheckBoxAutoLoad.TabIndex = 49;
            this.cLorvaDexCheckBoxAutoLoad.Text = "Auto Load";
            this.cLorvaDexCheckBoxAutoLoad.UseVisualStyleBackColor = true;
            // 
            // CFrmPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 435);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOK);
            this.Controls.Add(this.m_TabControlPreferences);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.Preferences_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmPreferences_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmPreferences_KeyDown);
            this.m_TabPageGeneral.ResumeLayout(false);
            this.m_GroupBoxGeneral.ResumeLayout(false);
            this.m_GroupBoxGeneral.PerformLayout();
            this.m_GroupBoxSymbolSearch.ResumeLayout(false);
            this.m_ContextMenuAssetClasses.ResumeLayout(false);
            this.m_TabPageMktWatch.ResumeLayout(false);
            this.m_GrpBoxMktWatchSettings.ResumeLayout(false);
            this.m_GrpBoxMktWatchSettings.PerformLayout();
            this.m_TabPageWorkSpace.ResumeLayout(false);
            this.m_GroupBoxWorkSpace.ResumeLayout(false);
            this.m_GroupBoxWorkSpace.PerformLayout();
            this.m_GroupBoxColumnProfile.ResumeLayout(false);
            this.m_GroupBoxColumnProfile.PerformLayout();
            this.m_TabPageColumnProfile.ResumeLayout(false);
            this.m_GrpBoxColumnProfile.ResumeLayout(false);
            this.m_GrpBoxColumnProfile.PerformLayout();
            this.m_TabPagePortfolio.ResumeLayout(false);
            this.m_GroupBoxTicker.ResumeLayout(false);
            this.m_GroupBoxTicker.PerformLayout();
            this.m_GroupBoxMarketWatch.ResumeLayout(false);
            this.m_GroupBoxMarketWatch.PerformLayout();
            this.m_TabControlPreferences.ResumeLayout(false);
            this.m_TabPageToolBars.ResumeLayout(false);
            this.m_TabPageToolBars.PerformLayout();
            this.m_TabPageNewsSettings.ResumeLayout(false);
            this.m_objDetailNewsGroupBox.ResumeLayout(false);
            this.m_objDetailNewsGroupBox.PerformLayout();
            this.m_GroupBoxMultipleSource.ResumeLayout(false);
            this.m_GroupBoxNewsAlert.ResumeLayout(false);
            this.m_GroupBoxNewsAlert.PerformLayout();
            this.m_GroupBoxNewsSearchType.ResumeLayout(false);
            this.m_GroupBoxNewsSearchType.PerformLayout();
            this.m_GroupBoxNewsLabelSetting.ResumeLayout(false);
            this.m_GroupBoxNewsLabelSetting.PerformLayout();
            this.m_GroupBoxSpecialNews.ResumeLayout(false);
            this.m_GroupBoxSpecialNews.PerformLayout();
            this.m_GroupBoxFlashNews.ResumeLayout(false);
            this.m_GroupBoxFlashNews.PerformLayout();
            this.m_GroupBoxNewsHeadline.ResumeLayout(false);
            this.m_GroupBoxNewsHeadline.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DomainUpDownStaticNewsCount)).EndInit();
            this.m_GroupBoxNewsBackgroundSetting.ResumeLayout(false);
            this.m_GroupBoxNewsBackgroundSetting.PerformLayout();
            this.m_GroupBoxReadingPane.ResumeLayout(false);
            this.m_GroupBoxReadingPane.PerformLayout();
            this.m_TabPageVisualSettings.ResumeLayout(false);
            this.m_GrpBoxMKtWatchSymbol.ResumeLayout(false);
            this.m_GrpBoxColumnHeader.ResumeLayout(false);
            this.m_GrpBoxColumnHeader.PerformLayout();
            this.m_GrpBoxSelection.ResumeLayout(false);
            this.m_GrpBoxSelection.PerformLayout();
            this.m_grpBoxFont.ResumeLayout(false);
            this.m_grpBoxFont.PerformLayout();
            this.m_grpBoxLabelSettings.ResumeLayout(false);
            this.m_grpBoxLabelSettings.PerformLayout();
            this.m_grpBoxColors.ResumeLayout(false);
            this.m_grpBoxColors.PerformLayout();
            this.m_TabPageChartSettings.ResumeLayout(false);
            this.m_TabPageChartSettings.PerformLayout();
            this.m_grpboxChartType.ResumeLayout(false);
            this.m_grpboxChartType.PerformLayout();
            this.m_groupBoxChartColors.ResumeLayout(false);
            this.m_groupBoxChartColors.PerformLayout();
            this.m_GrpBoxChartTime.ResumeLayout(false);
            this.m_GrpBoxChartTime.PerformLayout();
            this.m_GrpBoxChartSessionTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvChartTime)).EndInit();
            this.m_TabPageFWDRateCalcSettings.ResumeLayout(false);
            this.m_GroupBoxFormat.ResumeLayout(false);
            this.m_GroupBoxFormat.PerformLayout();
            this.m_TabPageMktDepth.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_TabPageUserDefined.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvUserDefined)).EndInit();
            this.m_TabPageMail.ResumeLayout(false);
            this.m_GroupBoxProxy.ResumeLayout(false);
            this.m_GroupBoxProxy.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.m_TabPageExcelDump.ResumeLayout(false);
            this.m_TabPageExcelDump.PerformLayout();
            this.m_groupBoxExcelDump.ResumeLayout(false);
            this.m_groupBoxExcelDump.PerformLayout();
            this.m_TabPageHistoricalEOD.ResumeLayout(false);
            this.m_TabPageHistoricalEOD.PerformLayout();
            this.m_TPGroupMCX.ResumeLayout(false);
            this.m_TPGroupMCX.PerformLayout();
            this.m_TPGroupBoxHistoricalEOD.ResumeLayout(false);
            this.m_TPGroupBoxHistoricalEOD.PerformLayout();
            this.m_TPGroupNSECUR.ResumeLayout(false);
            this.m_TPGroupNSECUR.PerformLayout();
            this.m_TPGroupNSEFAO.ResumeLayout(false);
            this.m_TPGroupNSEFAO.PerformLayout();
            this.m_TabPageDatedColumn.ResumeLayout(false);
            this.m_GroupBoxDatedColumn.ResumeLayout(false);
            this.m_GroupBoxDatedColumn.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
