namespace TickerPlant_QueryModule
{
    public partial class CFrmStrategyBuilder : TickerPlant_UI.frmUIBase
    {
        private void InitializeComponentPart15()
        {

            m_PanelLeftReportBuilder.Dock = System.Windows.Forms.DockStyle.Left;
            m_PanelLeftReportBuilder.Location = new System.Drawing.Point(3, 3);
            m_PanelLeftReportBuilder.Name = "m_PanelLeftReportBuilder";
            m_PanelLeftReportBuilder.Size = new System.Drawing.Size(208, 506);
            m_PanelLeftReportBuilder.TabIndex = 8;
            

            this.m_PanelReportStudyTypeListBox.BackColor = System.Drawing.Color.Black;
            this.m_PanelReportStudyTypeListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelReportStudyTypeListBox.Controls.Add(this.m_ListBoxReportStudyTypes);
            this.m_PanelReportStudyTypeListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelReportStudyTypeListBox.Location = new System.Drawing.Point(0, 39);
            this.m_PanelReportStudyTypeListBox.Name = "m_PanelReportStudyTypeListBox";
            this.m_PanelReportStudyTypeListBox.Size = new System.Drawing.Size(206, 465);
            this.m_PanelReportStudyTypeListBox.TabIndex = 9;
            //  
            // m_ListBoxReportStudyTypes
            //  
            this.m_ListBoxReportStudyTypes.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.m_ListBoxReportStudyTypes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListBoxReportStudyTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListBoxReportStudyTypes.ForeColor = System.Drawing.Color.White;
            this.m_ListBoxReportStudyTypes.FormattingEnabled = true;
            this.m_ListBoxReportStudyTypes.Location = new System.Drawing.Point(0, 0);
            this.m_ListBoxReportStudyTypes.Name = "m_ListBoxReportStudyTypes";
            this.m_ListBoxReportStudyTypes.Size = new System.Drawing.Size(204, 457);
            this.m_ListBoxReportStudyTypes.TabIndex = 1;
            this.m_ListBoxReportStudyTypes.SelectedValueChanged += new System.EventHandler(this.m_ListBoxReportStudyTypes_SelectedValueChanged);
            //  
            // m_PanelReportStudyTypeName
            //  
            this.m_PanelReportStudyTypeName.BackColor = System.Drawing.Color.Black;
            this.m_PanelReportStudyTypeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelReportStudyTypeName.Controls.Add(this.m_LabelReportStudyType);
            this.m_PanelReportStudyTypeName.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelReportStudyTypeName.Location = new System.Drawing.Point(0, 0);
            this.m_PanelReportStudyTypeName.Name = "m_PanelReportStudyTypeName";
            this.m_PanelReportStudyTypeName.Size = new System.Drawing.Size(206, 39);
            this.m_PanelReportStudyTypeName.TabIndex = 8;
            //  
            // m_LabelReportStudyType
            //  
            this.m_LabelReportStudyType.AutoSize = true;
            this.m_LabelReportStudyType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelReportStudyType.Location = new System.Drawing.Point(37, 13);
            this.m_LabelReportStudyType.Name = "m_LabelReportStudyType";
            this.m_LabelReportStudyType.Size = new System.Drawing.Size(42, 15);
            this.m_LabelReportStudyType.TabIndex = 6;
            this.m_LabelReportStudyType.Text = "Study";

            //  
            // m_PanelMain
            //  
            this.m_PanelMain.Controls.Add(this.m_TabControlStrategyModule);
            this.m_PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelMain.Location = new System.Drawing.Point(0, 0);
            this.m_PanelMain.Name = "m_PanelMain";
            this.m_PanelMain.Size = new System.Drawing.Size(736, 538);
            this.m_PanelMain.TabIndex = 0;

            // 
            // CFrmStrategyBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 538);
            this.Controls.Add(this.m_PanelMain);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmStrategyBuilder";
            this.Text = "Builder";
            this.Load += new System.EventHandler(this.CFrmStrategyBuilder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmStrategyBuilder_KeyDown);
            this.m_TabControlStrategyModule.ResumeLayout(false);
            this.m_TabPageStrategyBuilder.ResumeLayout(false);
            this.m_SplitContainerStrategyBuilder.Panel1.ResumeLayout(false);
            this.m_SplitContainerStrategyBuilder.Panel2.ResumeLayout(false);
            this.m_SplitContainerStrategyBuilder.ResumeLayout(false);
            this.m_PanelLeftStrategyBuilder.ResumeLayout(false);
            this.m_PanelReferenceCheckedList.ResumeLayout(false);
            this.m_PanelConditionDataGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewConditions)).EndInit();
            this.m_PanelSelectAllNone.ResumeLayout(false);
            this.m_PanelSelectAllNone.PerformLayout();
            this.m_PanelRelations.ResumeLayout(false);
            this.m_PanelRelations.PerformLayout();
            this.m_GroupBoxRadioAndOr.ResumeLayout(false);
            this.m_GroupBoxRadioAndOr.PerformLayout();
            this.m_PanelRightStrategyBuilder.ResumeLayout(false);
            this.m_PanelStrategyList.ResumeLayout(false);
            this.m_PanelStrategyCreation.ResumeLayout(false);
            this.m_PanelStrategyCreation.PerformLayout();
            this.m_GBStrategyName.ResumeLayout(false);
            this.m_GBStrategyName.PerformLayout();
            this.m_PanelExpressionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewExpList)).EndInit();
            this.m_TabPageConditionBuilder.ResumeLayout(false);
            this.m_PanelConditionList.ResumeLayout(false);
            this.m_PanelRightTopConditionBuilder.ResumeLayout(false);
            this.m_PanelPowerTrade.ResumeLayout(false);
            this.m_PanelPowerTrade.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.m_PanelHV.ResumeLayout(false);
            this.m_PanelHV.PerformLayout();
            this.m_GroupBoxHV.ResumeLayout(false);
            this.m_GroupBoxHV.PerformLayout();
            this.m_PanelCMO.ResumeLayout(false);
            this.m_PanelCMO.PerformLayout();
            this.m_GBCMOQueryIndicator.ResumeLayout(false);
            this.m_GBCMOQueryIndicator.PerformLayout();
            this.m_PanelDonchian.ResumeLayout(false);
            this.m_PanelDonchian.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.m_PanelCMF.ResumeLayout(false);
            this.m_PanelCMF.PerformLayout();
            this.m_GBCMFQueryIndicator.ResumeLayout(false);
            this.m_GBCMFQueryIndicator.PerformLayout();
            this.m_PanelAROON.ResumeLayout(false);
            this.m_PanelAROON.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.m_PanelAlligator.ResumeLayout(false);
            this.m_PanelAlligator.PerformLayout();
            this.m_GBAlligatorQueryIndicator.ResumeLayout(false);
            this.m_GBAlligatorQueryIndicator.PerformLayout();
            this.m_PanelMovAvg.ResumeLayout(false);
            this.m_PanelMovAvg.PerformLayout();
            this.m_GBMovAvgQueryIndicator.ResumeLayout(false);
            this.m_GBMovAvgQueryIndicator.PerformLayout();
            this.m_PanelATR.ResumeLayout(false);
            this.m_PanelATR.PerformLayout();
            this.m_GBATRRQueryIndicator.ResumeLayout(false);
            this.m_GBATRRQueryIndicator.PerformLayout();
            this.m_PanelRSI.ResumeLayout(false);
            this.m_PanelRSI.PerformLayout();
            this.m_GBRSIQueryIndicator.ResumeLayout(false);
            this.m_GBRSIQueryIndicator.PerformLayout();
            this.m_PanelDEMA.ResumeLayout(false);
            this.m_PanelDEMA.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_PanelTEMA.ResumeLayout(false);
            this.m_PanelTEMA.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_panelIchimoku.ResumeLayout(false);
            this.m_panelIchimoku.PerformLayout();
            this.m_GBIchimokuQueryIndicator.ResumeLayout(false);
            this.m_GBIchimokuQueryIndicator.PerformLayout();
            this.m_PanelOPM.ResumeLayout(false);
            this.m_PanelOPM.PerformLayout();
            this.m_GBOPMQueryIndicator.ResumeLayout(false);
            this.m_GBOPMQueryIndicator.PerformLayout();
            this.m_PanelPowerBlaster.ResumeLayout(false);
            this.m_PanelPowerBlaster.PerformLayout();
            this.m_GBPowerBlasterQueryIndicator.ResumeLayout(false);
            this.m_GBPowerBlasterQueryIndicator.PerformLayout();
            this.m_PanelPVT.ResumeLayout(false);
            this.m_PanelPVT.PerformLayout();
            this.m_GBPVTQueryIndicator.ResumeLayout(false);
            this.m_GBPVTQueryIndicator.PerformLayout();
            this.m_PanelStochastic.ResumeLayout(false);
            this.m_PanelStochastic.PerformLayout();
            this.m_GBStochasticQueryIndicator.ResumeLayout(false);
            this.m_GBStochasticQueryIndicator.PerformLayout();
            this.m_PanelROC.ResumeLayout(false);
            this.m_PanelROC.PerformLayout();
            this.m_GBROCQueryIndicator.ResumeLayout(false);
            this.m_GBROCQueryIndicator.PerformLayout();
            this.m_PanelPivotPoint.ResumeLayout(false);
            this.m_PanelPivotPoint.PerformLayout();
            this.m_GBPivotPointQueryIndicator.ResumeLayout(false);
            this.m_GBPivotPointQueryIndicator.PerformLayout();
            this.m_PanelSwing.ResumeLayout(false);
            this.m_PanelSwing.PerformLayout();
            this.m_GBSwingQueryIndicator.ResumeLayout(false);
            this.m_GBSwingQueryIndicator.PerformLayout();
            this.m_PanelSuperTrend.ResumeLayout(false);
            this.m_PanelSuperTrend.PerformLayout();
            this.m_GBSuperTrendQueryIndicator.ResumeLayout(false);
            this.m_GBSuperTrendQueryIndicator.PerformLayout();
            this.m_PanelVolume.ResumeLayout(false);
            this.m_PanelVolume.PerformLayout();
            this.m_GBVolumeQueryIndicator.ResumeLayout(false);
            this.m_GBVolumeQueryIndicator.PerformLayout();
            this.m_PanelOI.ResumeLayout(false);
            this.m_PanelOI.PerformLayout();
            this.m_GBOIQueryIndicator.ResumeLayout(false);
            this.m_GBOIQueryIndicator.PerformLayout();
            this.m_PanelKeltner.ResumeLayout(false);
            this.m_PanelKeltner.PerformLayout();
            this.m_GBKeltnerQueryIndicator.ResumeLayout(false);
            this.m_GBKeltnerQueryIndicator.PerformLayout();
            this.m_PanelBollinger.ResumeLayout(false);
            this.m_PanelBollinger.PerformLayout();
            this.m_GBBollQueryIndicator.ResumeLayout(false);
            this.m_GBBollQueryIndicator.PerformLayout();
            this.m_PanelPriceQuery.ResumeLayout(false);
            this.m_PanelPriceQuery.PerformLayout();
            this.m_GBPriceQueryIndicator.ResumeLayout(false);
            this.m_GBPriceQueryIndicator.PerformLayout();
            this.m_PanelTRIX.ResumeLayout(false);
            this.m_PanelTRIX.PerformLayout();
            this.m_GBTRIXQueryIndicator.ResumeLayout(false);
            this.m_GBTRIXQueryIndicator.PerformLayout();
            this.m_PanelADX.ResumeLayout(false);
            this.m_PanelADX.PerformLayout();
            this.m_GBADXQueryIndicator.ResumeLayout(false);
            this.m_GBADXQueryIndicator.PerformLayout();
            this.m_PanelCCI.ResumeLayout(false);
            this.m_PanelCCI.PerformLayout();
            this.m_GBCCIQueryIndicator.ResumeLayout(false);
            this.m_GBCCIQueryIndicator.PerformLayout();
            this.m_PanelWilliams.ResumeLayout(false);
            this.m_PanelWilliams.PerformLayout();
            this.m_GBWilliamsQueryIndicator.ResumeLayout(false);
            this.m_GBWilliamsQueryIndicator.PerformLayout();
            this.m_PanelParabolicSAR.ResumeLayout(false);
            this.m_PanelParabolicSAR.PerformLayout();
            this.m_GBParaSARQueryIndicator.ResumeLayout(false);
            this.m_GBParaSARQueryIndicator.PerformLayout();
            this.m_PanelMACD.ResumeLayout(false);
            this.m_PanelMACD.PerformLayout();
            this.m_GBMACDQueryIndicator.ResumeLayout(false);
            this.m_GBMACDQueryIndicator.PerformLayout();
            this.m_PanelAddModifyConditionButtons.ResumeLayout(false);
            this.m_PanelLeftConditionBuilder.ResumeLayout(false);
            this.m_PanelStudyTypeListBox.ResumeLayout(false);
            this.m_TabPageReportBuilder.ResumeLayout(false);
            this.m_PanelReportConditionList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewReportConditions)).EndInit();
            this.m_PanelReportRightTopConditionBuilder.ResumeLayout(false);
            this.m_panelReportIchimoku.ResumeLayout(false);
            this.m_panelReportIchimoku.PerformLayout();
            this.m_PanelReportMovAvg.ResumeLayout(false);
            this.m_PanelReportMovAvg.PerformLayout();
            this.m_PanelReportCMF.ResumeLayout(false);
            this.m_PanelReportCMF.PerformLayout();
            this.m_PanelReportBollinger.ResumeLayout(false);
            this.m_PanelReportBollinger.PerformLayout();
            this.m_PanelReportWPC.ResumeLayout(false);
            this.m_PanelReportWPC.PerformLayout();
            this.m_PanelReportROC.ResumeLayout(false);
            this.m_PanelReportROC.PerformLayout();
            this.m_PanelReportCCI.ResumeLayout(false);
            this.m_PanelReportCCI.PerformLayout();
            this.m_PanelReportRSI.ResumeLayout(false);
            this.m_PanelReportRSI.PerformLayout();
            this.m_PanelReportAlligator.ResumeLayout(false);
            this.m_PanelReportAlligator.PerformLayout();
            this.m_PanelReportAROON.ResumeLayout(false);
            this.m_PanelReportAROON.PerformLayout();
            this.m_panelReportATR.ResumeLayout(false);
            this.m_panelReportATR.PerformLayout();
            this.m_PanelReportTEMA.ResumeLayout(false);
            this.m_PanelReportTEMA.PerformLayout();
            this.m_PanelReportDEMA.ResumeLayout(false);
            this.m_PanelReportDEMA.PerformLayout();
            this.m_PanelReportStockScreener.ResumeLayout(false);
            this.m_PanelReportStockScreener.PerformLayout();
            this.m_PanelReportParabolicSAR.ResumeLayout(false);
            this.m_PanelReportParabolicSAR.PerformLayout();
            this.m_PanelReportADX.ResumeLayout(false);
            this.m_PanelReportADX.PerformLayout();
            this.m_PanelReportMACD.ResumeLayout(false);
            this.m_PanelReportMACD.PerformLayout();
            this.m_PanelReportPivotPoint.ResumeLayout(false);
            this.m_PanelReportPivotPoint.PerformLayout();

            this.m_PanelReportSuperTrend.ResumeLayout(false);
            this.m_PanelReportSuperTrend.PerformLayout();
            this.m_PanelReportPriceQuery.ResumeLayout(false);
            this.m_PanelReportPriceQuery.PerformLayout();
            this.m_PanelReportVolume.ResumeLayout(false);
            this.m_PanelReportVolume.PerformLayout();
            this.m_PanelReportAddModifyConditionButtons.ResumeLayout(false);
            this.m_PanelLeftReportBuilder.ResumeLayout(false);
            this.m_PanelReportStudyTypeListBox.ResumeLayout(false);
            this.m_PanelReportStudyTypeName.ResumeLayout(false);
            this.m_PanelReportStudyTypeName.PerformLayout();
            this.m_PanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
