/*
 * Lays out the status strip, worksheet tabs and menus, then docks them into the MDI form.
 */
#region Using Directives
using System;
using System.Windows.Forms;

using FennoRel;
#endregion

namespace BriroDor
{

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMDITerminalApp));
            // 
            // m_StatBar
            // 
            this.m_StatBar.AutoSize = false;
            this.m_StatBar.BackColor = System.Drawing.SystemColors.Menu;
            this.m_StatBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.m_StatBarPanelLogin,
                this.m_StatBarPanelTime,
                this.m_ProgressBarStatus,
                this.m_statWorkSpaceName,
                this.m_statusBlankLabel,
                this.m_ToolStripLabelLiveSupport,
                this.m_statusLoginColor,
                this.m_StatusLabelBroadcast
            });
            this.m_StatBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.m_StatBar.Location = new System.Drawing.Point(0, 498);
            this.m_StatBar.Name = "m_StatBar";
            this.m_StatBar.Size = new System.Drawing.Size(1025, 22);
            this.m_StatBar.SizingGrip = false;
            this.m_StatBar.TabIndex = 15;
            this.m_StatBar.Text = "statusStrip1";
            // 
            // m_StatBarPanelLogin
            // 
            this.m_StatBarPanelLogin.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_StatBarPanelLogin.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.m_StatBarPanelLogin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_StatBarPanelLogin.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.m_StatBarPanelLogin.Name = "m_StatBarPanelLogin";
            this.m_StatBarPanelLogin.Size = new System.Drawing.Size(4, 4);
            // 
            // m_StatBarPanelTime
            // 
            this.m_StatBarPanelTime.BackColor = System.Drawing.SystemColors.Control;
            this.m_StatBarPanelTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_StatBarPanelTime.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
            this.m_StatBarPanelTime.Enabled = false;
            this.m_StatBarPanelTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_StatBarPanelTime.Name = "m_StatBarPanelTime";
            this.m_StatBarPanelTime.Size = new System.Drawing.Size(4, 4);
            // 
            // m_ProgressBarStatus
            // 
            this.m_ProgressBarStatus.Name = "m_ProgressBarStatus";
            this.m_ProgressBarStatus.Padding = new System.Windows.Forms.Padding(1);
            this.m_ProgressBarStatus.Size = new System.Drawing.Size(70, 2);
            this.m_ProgressBarStatus.Step = 3;
            this.m_ProgressBarStatus.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.m_ProgressBarStatus.Visible = false;
            // 
            // m_statWorkSpaceName
            // 
            this.m_statWorkSpaceName.AutoSize = false;
            this.m_statWorkSpaceName.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_statWorkSpaceName.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.m_statWorkSpaceName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_statWorkSpaceName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_statWorkSpaceName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.m_statWorkSpaceName.Name = "m_statWorkSpaceName";
            this.m_statWorkSpaceName.Size = new System.Drawing.Size(350, 20);
            this.m_statWorkSpaceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_statusBlankLabel
            // 
            this.m_statusBlankLabel.AutoSize = false;
            this.m_statusBlankLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_statusBlankLabel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.m_statusBlankLabel.Name = "m_statusBlankLabel";
            this.m_statusBlankLabel.Size = new System.Drawing.Size(191, 17);
            this.m_statusBlankLabel.Visible = false;
            // 
            // m_ToolStripLabelLiveSupport
            // 
            this.m_ToolStripLabelLiveSupport.AutoSize = false;
            this.m_ToolStripLabelLiveSupport.BackColor = System.Drawing.Color.White;
            this.m_ToolStripLabelLiveSupport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ToolStripLabelLiveSupport.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_ToolStripLabelLiveSupport.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.m_ToolStripLabelLiveSupport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripLabelLiveSupport.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ToolStripLabelLiveSupport.Image = global::BriroDor.Properties.Resources.help3;
            this.m_ToolStripLabelLiveSupport.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.m_ToolStripLabelLiveSupport.Name = "m_ToolStripLabelLiveSupport";
            this.m_ToolStripLabelLiveSupport.Size = new System.Drawing.Size(20, 20);
            this.m_ToolStripLabelLiveSupport.Text = "                     ";
            this.m_ToolStripLabelLiveSupport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.m_ToolStripLabelLiveSupport.Visible = false;
            this.m_ToolStripLabelLiveSupport.Click += new System.EventHandler(this.m_ToolStripLabelLiveSupport_Click);
            // 
            // m_statusLoginColor
            // 
            this.m_statusLoginColor.AutoSize = false;
            this.m_statusLoginColor.BackColor = System.Drawing.Color.White;
            this.m_statusLoginColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_statusLoginColor.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_statusLoginColor.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.m_statusLoginColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_statusLoginColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_statusLoginColor.Image = global::BriroDor.Properties.Resources.StatusLogOff;
            this.m_statusLoginColor.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.m_statusLoginColor.Name = "m_statusLoginColor";
            this.m_statusLoginColor.Size = new System.Drawing.Size(20, 20);
            this.m_statusLoginColor.Text = "                     ";
            this.m_statusLoginColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.m_statusLoginColor.Visible = false;
            // 
            // m_StatusLabelBroadcast
            // 
            this.m_StatusLabelBroadcast.AutoSize = false;
            this.m_StatusLabelBroadcast.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Top)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)
                        | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom)));
            this.m_StatusLabelBroadcast.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.m_StatusLabelBroadcast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_StatusLabelBroadcast.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_StatusLabelBroadcast.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.m_StatusLabelBroadcast.Name = "m_StatusLabelBroadcast";
            this.m_StatusLabelBroadcast.Size = new System.Drawing.Size(130, 20);
            this.m_StatusLabelBroadcast.Text = "Broadcast Status";
            this.m_StatusLabelBroadcast.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_StatusLabelBroadcast.Visible = false;
            // 
            // m_ListViewShowStatus
            // 
            this.m_ListViewShowStatus.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.m_ListViewShowStatus.BackColor = System.Drawing.SystemColors.Menu;
            this.m_ListViewShowStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListViewShowStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_ListViewShowStatus.Enabled = false;
            this.m_ListViewShowStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ListViewShowStatus.FullRowSelect = true;
            this.m_ListViewShowStatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewShowStatus.Location = new System.Drawing.Point(0, 453);
            this.m_ListViewShowStatus.MaximumSize = new System.Drawing.Size(3000, 75);
            this.m_ListViewShowStatus.MinimumSize = new System.Drawing.Size(992, 30);

            this.m_ListViewShowStatus.MultiSelect = false;
            this.m_ListViewShowStatus.Name = "m_ListViewShowStatus";
            this.m_ListViewShowStatus.Scrollable = false;
            this.m_ListViewShowStatus.Size = new System.Drawing.Size(1025, 45);
            this.m_ListViewShowStatus.TabIndex = 17;
            this.m_ListViewShowStatus.UseCompatibleStateImageBehavior = false;
            this.m_ListViewShowStatus.View = System.Windows.Forms.View.Details;
            this.m_ListViewShowStatus.LocationChanged += new System.EventHandler(this.m_ListViewShowStatus_LocationChanged);
            // 
            // m_SplitterStatus
            // 
            this.m_SplitterStatus.BackColor = System.Drawing.Color.DimGray;
            this.m_SplitterStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_SplitterStatus.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.m_SplitterStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_SplitterStatus.Location = new System.Drawing.Point(0, 451);
            this.m_SplitterStatus.Name = "m_SplitterStatus";
            this.m_SplitterStatus.Size = new System.Drawing.Size(1025, 2);
            this.m_SplitterStatus.TabIndex = 18;
            this.m_SplitterStatus.TabStop = false;
            // 
            //m_ImageListTabControl
            // 
            this.m_ImageListTabControl.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImageListTabControl.ImageStream")));
            this.m_ImageListTabControl.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImageListTabControl.Images.SetKeyName(0, "Close1.bmp");
            this.m_ImageListTabControl.Images.SetKeyName(1, "New1.JPG");
            // 
            // m_ContextMenuStripWorkSheet
            // 
            this.m_ContextMenuStripWorkSheet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemRenameWrkSheet,
            this.m_MenuItemTextBoxWrkSheetName});
            this.m_ContextMenuStripWorkSheet.Name = "m_ContextMenuStripWorkSheet";
            this.m_ContextMenuStripWorkSheet.Size = new System.Drawing.Size(178, 49);
            this.m_ContextMenuStripWorkSheet.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStripWorkSheet_Opening);
            // 
            // m_MenuItemRenameWrkSheet
            // 
            this.m_MenuItemRenameWrkSheet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_MenuItemRenameWrkSheet.Name = "m_MenuItemRenameWrkSheet";
            this.m_MenuItemRenameWrkSheet.Size = new System.Drawing.Size(177, 22);
            this.m_MenuItemRenameWrkSheet.Text = "Rename WorkSheet";
            // 
            // m_MenuItemTextBoxWrkSheetName
            // 
            this.m_MenuItemTextBoxWrkSheetName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_MenuItemTextBoxWrkSheetName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_MenuItemTextBoxWrkSheetName.MaxLength = 15;
            this.m_MenuItemTextBoxWrkSheetName.Name = "m_MenuItemTextBoxWrkSheetName";
            this.m_MenuItemTextBoxWrkSheetName.Size = new System.Drawing.Size(100, 21);
            this.m_MenuItemTextBoxWrkSheetName.WSName = null;

            this.m_MenuItemTextBoxWrkSheetName.Leave += new System.EventHandler(this.m_ToolStripTextBoxWrkSheetName_Leave);
            this.m_MenuItemTextBoxWrkSheetName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_MenuItemTextBoxWrkSheetName_KeyPress);
            // 
            // m_objBroadcastTimer
            // 
            this.m_objBroadcastTimer.Interval = INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS;
            this.m_objBroadcastTimer.Tick += new System.EventHandler(this.m_objBroadcastTimer_Tick);
            // 
            // m_ContextMenuStripMain
            // 
            this.m_ContextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPasteObject});
            this.m_ContextMenuStripMain.Name = "m_ContextMenuStripWorkSheet";
            this.m_ContextMenuStripMain.Size = new System.Drawing.Size(141, 26);
            // 
            // m_ToolStripMenuItemPasteObject
            // 
            this.m_ToolStripMenuItemPasteObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_ToolStripMenuItemPasteObject.Name = "m_ToolStripMenuItemPasteObject";
            this.m_ToolStripMenuItemPasteObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemPasteObject.Text = "Paste Object";
            this.m_ToolStripMenuItemPasteObject.Visible = false;
            this.m_ToolStripMenuItemPasteObject.Click += new System.EventHandler(this.m_ToolStripMenuItemPasteObject_Click);

            // 
            // m_TabControlWorkSheet
            // 
            this.m_TabControlWorkSheet.ContextMenuStrip = this.m_ContextMenuStripWorkSheet;
            this.m_TabControlWorkSheet.Controls.Add(this.m_TabPageDefault);
            this.m_TabControlWorkSheet.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TabControlWorkSheet.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_TabControlWorkSheet.HotTrack = true;
            this.m_TabControlWorkSheet.ImageList = this.m_ImageListTabControl;
            this.m_TabControlWorkSheet.Location = new System.Drawing.Point(0, 24);
            this.m_TabControlWorkSheet.Name = "m_TabControlWorkSheet";
            this.m_TabControlWorkSheet.SelectedIndex = 0;
            this.m_TabControlWorkSheet.Size = new System.Drawing.Size(1025, 26);
            this.m_TabControlWorkSheet.TabIndex = 0;
            this.m_TabControlWorkSheet.Visible = false;
            this.m_TabControlWorkSheet.m_EventCloseFormsWithinWorkSheet += new CLorvaDexTabControl.m_objCloseFormsWithinWorkSheet(this.m_TabControlWorkSheet_m_EventCloseFormsWithinWorkSheet);
            this.m_TabControlWorkSheet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TabControlWorkSheet_MouseDown);
            this.m_TabControlWorkSheet.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.m_TabControlWorkSheet_Deselecting);
            this.m_TabControlWorkSheet.SelectedIndexChanged += new System.EventHandler(this.m_TabControlWorkSheet_SelectedIndexChanged);
            // 
            // m_TabPageDefault
            // 
            this.m_TabPageDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TabPageDefault.ForeColor = System.Drawing.Color.Black;
            this.m_TabPageDefault.ImageIndex = 0;
            this.m_TabPageDefault.Location = new System.Drawing.Point(4, 23);
            this.m_TabPageDefault.Name = "m_TabPageDefault";
            this.m_TabPageDefault.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageDefault.Size = new System.Drawing.Size(1017, 0);
            this.m_TabPageDefault.TabIndex = 0;
            this.m_TabPageDefault.Text = WORKSPACE_WORKSHEET_ONE_STRING;
            this.m_TabPageDefault.UseVisualStyleBackColor = true;
            #region OI Analysis

            this.optionOIAnalysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oIToolStripMenuItem,
            this.chgInOIToolStripMenuItem});
            this.optionOIAnalysisToolStripMenuItem.Name = "optionOIAnalysisToolStripMenuItem";
            this.optionOIAnalysisToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.optionOIAnalysisToolStripMenuItem.Text = "Option OI Analysis";
            // 
            // oIToolStripMenuItem
            this.oIToolStripMenuItem.Name = "oIToolStripMenuItem";
            this.oIToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.oIToolStripMenuItem.Text = "OI";
            this.oIToolStripMenuItem.Click += new System.EventHandler(this.oIToolStripMenuItem_Click);
            // 
            // chgInOIToolStripMenuItem
            // 
            this.chgInOIToolStripMenuItem.Name = "chgInOIToolStripMenuItem";
            this.chgInOIToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.chgInOIToolStripMenuItem.Text = "Change In OI";
            this.chgInOIToolStripMenuItem.Click += new System.EventHandler(this.chgInOIToolStripMenuItem_Click);
            #endregion
            #region Live TV
            // bangladeshToolStripMenuItem
            // 
            this.bangladeshToolStripMenuItem.Name = "bangladeshToolStripMenuItem";
            this.bangladeshToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.bangladeshToolStripMenuItem.Text = "Bangladesh";
            this.bangladeshToolStripMenuItem.Click += new System.EventHandler(this.bangladeshToolStripMenuItem_Click);
            // 
            // rSSFeedToolStripMenuItem
            // 
            this.rSSFeedToolStripMenuItem.Name = "rSSFeedToolStripMenuItem";
            this.rSSFeedToolStripMenuItem.Size = new System.Drawing.Size(224, 22);
            this.rSSFeedToolStripMenuItem.Text = "Ticker Feed - Others";
            this.rSSFeedToolStripMenuItem.Click += new System.EventHandler(this.rSSFeedToolStripMenuItem_Click);
            #endregion
            #region Option IV and Greek 19-07-2016
            // 
            // optionIVAndGreekToolStripMenuItem
            // 
            this.optionIVAndGreekToolStripMenuItem.Name = "optionIVAndGreekToolStripMenuItem";
            this.optionIVAndGreekToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.optionIVAndGreekToolStripMenuItem.Text = "Option OI, IV and Greeks";
            this.optionIVAndGreekToolStripMenuItem.Click += new EventHandler(optionIVAndGreekToolStripMenuItem_Click);
            #endregion 
            #region Top Loser 
            // 
            // m_MenuItemNSEBSETopLoserReport
            // 
            this.m_MenuItemNSEBSETopLoserReport.Name = "m_MenuItemNSEBSETopLoserReport";
            this.m_MenuItemNSEBSETopLoserReport.Size = new System.Drawing.Size(177, 22);
            this.m_MenuItemNSEBSETopLoserReport.Text = "Report-Last15Min";
            this.m_MenuItemNSEBSETopLoserReport.Click += new System.EventHandler(this.m_MenuItemNSEBSETopLoserReport_Click);
            #endregion
            #region FAQ
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.fAQToolStripMenuItem.Text = "FAQ";
            this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
            #endregion

            #region Statistics Ratios - Sharpe, Sortino & Treynor
            // statisticAnalysisToolStripMenuItem
            // 
            this.statisticAnalysisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
                                                        this.statisticAnalysisSharpeRatioToolStripMenuItem,
                                                        this.statisticAnalysisSortinoRatioToolStripMenuItem,
                                                        this.statisticAnalysisTreynorRatioToolStripMenuItem});
            this.statisticAnalysisToolStripMenuItem.Name = "statisticAnalysisToolStripMenuItem";
            this.statisticAnalysisToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.statisticAnalysisToolStripMenuItem.Text = "Ratios            ";
            // 
            // statisticAnalysisSortinoRatioToolStripMenuItem
            // 
            this.statisticAnalysisSortinoRatioToolStripMenuItem.Name = "statisticAnalysisSortinoRatioToolStripMenuItem";
            this.statisticAnalysisSortinoRatioToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.statisticAnalysisSortinoRatioToolStripMenuItem.Text = "Sortino Ratio ";
            this.statisticAnalysisSortinoRatioToolStripMenuItem.Click += new EventHandler(statisticAnalysisSortinoRatioToolStripMenuItem_Click);
            // 
            // statisticAnalysisSharpeRatioToolStripMenuItem
            // 
            this.statisticAnalysisSharpeRatioToolStripMenuItem.Name = "statisticAnalysisSharpeRatioToolStripMenuItem";
            this.statisticAnalysisSharpeRatioToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.statisticAnalysisSharpeRatioToolStripMenuItem.Text = "Sharpe Ratio ";
            this.statisticAnalysisSharpeRatioToolStripMenuItem.Click += new EventHandler(statisticAnalysisSharpeRatioToolStripMenuItem_Click);
            // 
            // statisticAnalysisTreynorRatioToolStripMenuItem
            // 
            this.statisticAnalysisTreynorRatioToolStripMenuItem.Name = "statisticAnalysisTreynorRatioToolStripMenuItem";
            this.statisticAnalysisTreynorRatioToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.statisticAnalysisTreynorRatioToolStripMenuItem.Text = "Treynor Ratio ";
            this.statisticAnalysisTreynorRatioToolStripMenuItem.Click += new EventHandler(statisticAnalysisTreynorRatioToolStripMenuItem_Click);
            #endregion 


            #region Rollover
            // 
            // m_MenuItemRolloverReport
            // 
            this.m_MenuItemRolloverReport.Name = "m_MenuItemRolloverReport";
            this.m_MenuItemRolloverReport.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemRolloverReport.Text = "Rollover Report";
            this.m_MenuItemRolloverReport.Click += new System.EventHandler(this.m_MenuItemRolloverReport_Click);
            #endregion


            #region LIBOR Report
            // m_ToolStripMenuItemLIBORReport
            //
            this.m_ToolStripMenuItemLIBORReport.Name = "m_ToolStripMenuItemLIBORReport";
            this.m_ToolStripMenuItemLIBORReport.Size = new System.Drawing.Size(241, 22);
            this.m_ToolStripMenuItemLIBORReport.Text = "LIBOR Report";
            this.m_ToolStripMenuItemLIBORReport.Click += new System.EventHandler(this.m_ToolStripMenuItemLIBORReport_Click);
            #endregion            
            // CMDITerminalApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(1025, 520);
            this.ContextMenuStrip = this.m_ContextMenuStripMain;
            this.Controls.Add(this.m_TabControlWorkSheet);
            this.Controls.Add(this.m_SplitterStatus);
            this.Controls.Add(this.m_ListViewShowStatus);
            this.Controls.Add(this.m_StatBar);
            this.Controls.Add(this.m_MainMenu);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.m_MainMenu;
            this.Name = "CMDITerminalApp";
            this.m_WorkSpacetoolTip.SetToolTip(this, "Create Profile");
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CMDITerminalApp_Load);
            this.SizeChanged += new System.EventHandler(this.CMDITerminalApp_SizeChanged);
            this.Shown += new System.EventHandler(this.CMDITerminalApp_Shown);            
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMDITerminalApp_FormClosing);            
            this.LocationChanged += new System.EventHandler(this.CMDITerminalApp_LocationChanged);

            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CMDITerminalApp_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.CMDITerminalApp_ResizeEnd);

            this.m_MainMenu.ResumeLayout(false);
            this.m_MainMenu.PerformLayout();
            this.m_StatBar.ResumeLayout(false);
            this.m_StatBar.PerformLayout();
            this.m_ContextMenuStripWorkSheet.ResumeLayout(false);
            this.m_ContextMenuStripWorkSheet.PerformLayout();
            this.m_ContextMenuStripMain.ResumeLayout(false);
            this.m_TabControlWorkSheet.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
