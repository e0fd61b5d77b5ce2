/*
 * Defines a chart window as a Windows Forms form, along with the state fields and notification
 * hooks around it. InitializeComponent builds the layout: a top label strip holds an uppercase
 * text box, and below it a chart area stacks a toolstrip of buttons above a WebBrowser that fills
 * the rest. Small shortcut buttons sit over the top right of that area. Control events are wired
 * to handler methods of this class. The fields and events declared here carry window state such as
 * float, maximize, link and label visibility, and the public properties read and write those
 * fields directly with no extra logic.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_INTL_FOREX;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using System.Runtime.InteropServices;

namespace VelviNor
{
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    [ComVisibleAttribute(true)]
    public partial class CFrmCustomIndexChart : Form, IGeneralUIWindow, IChartToolbar
    {
        public const string TERMINAL_FILE_NAME_CUSTOM_CHART = "FrmCustomIndexChart.cs";

        /// <summary>
        /// Creates every control, suspends layout on each container while properties are set, then
        /// resumes it so layout runs once. Add order drives docking: the form adds m_panelForChart
        /// before m_PanelLabel, and WinForms docks the last-added control first. So the top-docked
        /// label panel takes 28 pixels and the fill panel gets the remaining 284 of the 312-pixel
        /// client height. Inside that panel the toolstrip likewise takes 25 and the browser panel
        /// 259. Toolstrip order comes from AddRange, not from the declarations. Title and Label
        /// start checked, while ContinuousData and TopMost start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCustomIndexChart));
            this.components = new System.ComponentModel.Container();
            this.m_ShortcuttoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_panelForChart = new System.Windows.Forms.Panel();
            this.m_btnMaximize = new System.Windows.Forms.Button();
            this.m_btnMinimize = new System.Windows.Forms.Button();
            this.m_buttonW = new System.Windows.Forms.Button();
            this.m_buttonM = new System.Windows.Forms.Button();
            this.m_buttonI = new System.Windows.Forms.Button();
            this.m_buttonD = new System.Windows.Forms.Button();
            this.m_PanelBrowser = new System.Windows.Forms.Panel();
            this.m_objWebBrowserChart = new System.Windows.Forms.WebBrowser();
            this.m_ToolStripChart = new System.Windows.Forms.ToolStrip();
            this.m_ToolStripButtonFloat = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonTitle = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonLabel = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonContinuousData = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonConfig = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonUseChartCustomTimings = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonTopMostWindow = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonLinkUnlink = new System.Windows.Forms.ToolStripButton();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_panelForChart.SuspendLayout();
            this.m_PanelBrowser.SuspendLayout();
            this.m_ToolStripChart.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelForChart
            // 
            this.m_panelForChart.Controls.Add(this.m_btnMaximize);
            this.m_panelForChart.Controls.Add(this.m_btnMinimize);
            this.m_panelForChart.Controls.Add(this.m_buttonW);
            this.m_panelForChart.Controls.Add(this.m_buttonM);
            this.m_panelForChart.Controls.Add(this.m_buttonI);
            this.m_panelForChart.Controls.Add(this.m_buttonD);
            this.m_panelForChart.Controls.Add(this.m_PanelBrowser);
            this.m_panelForChart.Controls.Add(this.m_ToolStripChart);
            this.m_panelForChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelForChart.Location = new System.Drawing.Point(0, 28);
            this.m_panelForChart.Name = "m_panelForChart";
            this.m_panelForChart.Size = new System.Drawing.Size(543, 284);
            this.m_panelForChart.TabIndex = 2;
            // 
            // m_btnMaximize
            // 
            this.m_btnMaximize.Location = new System.Drawing.Point(283, 0);
            this.m_btnMaximize.Name = "m_btnMaximize";
            this.m_btnMaximize.Size = new System.Drawing.Size(0, 0);
            this.m_btnMaximize.TabIndex = 13;
            this.m_btnMaximize.Text = "&A";
            this.m_btnMaximize.UseVisualStyleBackColor = true;
            this.m_btnMaximize.Click += new System.EventHandler(this.m_btnMaximize_Click);
            // 
            // m_btnMinimize
            // 
            this.m_btnMinimize.Location = new System.Drawing.Point(363, 0);
            this.m_btnMinimize.Name = "m_btnMinimize";
            this.m_btnMinimize.Size = new System.Drawing.Size(0, 0);
            this.m_btnMinimize.TabIndex = 12;
            this.m_btnMinimize.Text = "&G";
            this.m_btnMinimize.UseVisualStyleBackColor = true;
            this.m_btnMinimize.Click += new System.EventHandler(this.m_btnMinimize_Click);
            // 
            // m_buttonW
            // 
            this.m_buttonW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonW.FlatAppearance.BorderSize = 0;
            this.m_buttonW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonW.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_buttonW.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_buttonW.Image = global::VelviNor.Properties.Resources.w;
            this.m_buttonW.Location = new System.Drawing.Point(488, 1);
            this.m_buttonW.Name = "m_buttonW";
            this.m_buttonW.Size = new System.Drawing.Size(22, 20);
            this.m_buttonW.TabIndex = 10;
            this.m_buttonW.Text = "&W";
            this.m_buttonW.UseVisualStyleBackColor = true;
            this.m_buttonW.Visible = false;
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonW, "Alt + W");
            this.m_buttonW.Click += new System.EventHandler(this.m_buttonW_Click);
            // 
            // m_buttonM
            // 
            this.m_buttonM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonM.FlatAppearance.BorderSize = 0;
            this.m_buttonM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonM.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_buttonM.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_buttonM.Image = global::VelviNor.Properties.Resources.m;
            this.m_buttonM.Location = new System.Drawing.Point(512, 1);
            this.m_buttonM.Name = "m_buttonM";
            this.m_buttonM.Size = new System.Drawing.Size(22, 20);
            this.m_buttonM.TabIndex = 11;
            this.m_buttonM.Text = "&M";
            this.m_buttonM.UseVisualStyleBackColor = true;
            this.m_buttonM.Visible = false;
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonM, "Alt + M");
            this.m_buttonM.Click += new System.EventHandler(this.m_buttonM_Click);
            // 
            // m_buttonI
            // 
            this.m_buttonI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonI.FlatAppearance.BorderSize = 0;
            this.m_buttonI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonI.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_buttonI.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_buttonI.Image = global::VelviNor.Properties.Resources.i;
            this.m_buttonI.Location = new System.Drawing.Point(465, 1);
            this.m_buttonI.Name = "m_buttonI";
            this.m_buttonI.Size = new System.Drawing.Size(22, 20);
            this.m_buttonI.TabIndex = 9;
            this.m_buttonI.Text = "&I";
            this.m_buttonI.UseVisualStyleBackColor = true;
            this.m_buttonI.Visible = false;
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonI, "Alt + I");
            this.m_buttonI.Click += new System.EventHandler(this.m_buttonI_Click);
            // 
            // m_buttonD
            // 
            this.m_buttonD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonD.FlatAppearance.BorderSize = 0;
            this.m_buttonD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonD.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_buttonD.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_buttonD.Image = global::VelviNor.Properties.Resources.d;
            this.m_buttonD.Location = new System.Drawing.Point(441, 1);
            this.m_buttonD.Name = "m_buttonD";
            this.m_buttonD.Size = new System.Drawing.Size(22, 20);
            this.m_buttonD.TabIndex = 8;
            this.m_buttonD.Text = "&D";
            this.m_buttonD.UseVisualStyleBackColor = true;
            this.m_buttonD.Visible = false;
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonD, "Alt + D");
            this.m_buttonD.Click += new System.EventHandler(this.m_buttonD_Click);
            // 
            // m_PanelBrowser
            // 
            this.m_PanelBrowser.Controls.Add(this.m_objWebBrowserChart);
            this.m_PanelBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBrowser.Location = new System.Drawing.Point(0, 25);
            this.m_PanelBrowser.Name = "m_PanelBrowser";
            this.m_PanelBrowser.Size = new System.Drawing.Size(543, 259);
            this.m_PanelBrowser.TabIndex = 1;
            // 
            // m_objWebBrowserChart
            // 
            this.m_objWebBrowserChart.CausesValidation = false;
            this.m_objWebBrowserChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_objWebBrowserChart.IsWebBrowserContextMenuEnabled = false;
            this.m_objWebBrowserChart.Location = new System.Drawing.Point(0, 0);
            this.m_objWebBrowserChart.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_objWebBrowserChart.Name = "m_objWebBrowserChart";
            this.m_objWebBrowserChart.ScrollBarsEnabled = false;
            this.m_objWebBrowserChart.Size = new System.Drawing.Size(543, 259);
            this.m_objWebBrowserChart.TabIndex = 0;
            this.m_objWebBrowserChart.WebBrowserShortcutsEnabled = false;
            // 
            // m_ToolStripChart
            // 
            this.m_ToolStripChart.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripButtonFloat,
            this.m_ToolStripButtonTitle,
            this.m_ToolStripButtonLabel,
            this.m_ToolStripButtonConfig,
            this.m_ToolStripButtonLinkUnlink,
            this.m_toolStripButtonContinuousData,
            this.m_ToolStripButtonUseChartCustomTimings,
            this.m_ToolStripButtonTopMostWindow});
            this.m_ToolStripChart.Location = new System.Drawing.Point(0, 0);
            this.m_ToolStripChart.Name = "m_ToolStripChart";
            this.m_ToolStripChart.Size = new System.Drawing.Size(543, 25);
            this.m_ToolStripChart.TabIndex = 0;
            this.m_ToolStripChart.Text = "toolStrip1";
            // 
            // m_ToolStripButtonFloat
            // 
            this.m_ToolStripButtonFloat.CheckOnClick = true;
            this.m_ToolStripButtonFloat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonFloat.Image = global::VelviNor.Properties.Resources.FloatImage;
            this.m_ToolStripButtonFloat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonFloat.Name = "m_ToolStripButtonFloat";
            this.m_ToolStripButtonFloat.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonFloat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_ToolStripButtonFloat.ToolTipText = "Float";
            this.m_ToolStripButtonFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripButtonFloat_CheckedChanged);
            // 
            // m_ToolStripButtonTitle
            // 
            this.m_ToolStripButtonTitle.Checked = true;
            this.m_ToolStripButtonTitle.CheckOnClick = true;
            this.m_ToolStripButtonTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripButtonTitle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonTitle.Image = global::VelviNor.Properties.Resources.WindowTitle;
            this.m_ToolStripButtonTitle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonTitle.Name = "m_ToolStripButtonTitle";
            this.m_ToolStripButtonTitle.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonTitle.ToolTipText = "Hide Title";
            this.m_ToolStripButtonTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripButtonTitle_CheckedChanged);
            // 
            // m_ToolStripButtonLabel
            // 
            this.m_ToolStripButtonLabel.Checked = true;
            this.m_ToolStripButtonLabel.CheckOnClick = true;
            this.m_ToolStripButtonLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripButtonLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonLabel.Image = global::VelviNor.Properties.Resources.Label;
            this.m_ToolStripButtonLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonLabel.Name = "m_ToolStripButtonLabel";
            this.m_ToolStripButtonLabel.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonLabel.ToolTipText = "Label";
            this.m_ToolStripButtonLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripButtonLabel_CheckedChanged);
            // 
            // m_ToolStripButtonConfig
            // 
            this.m_ToolStripButtonConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonConfig.Image = global::VelviNor.Properties.Resources.CustomChart;
            this.m_ToolStripButtonConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonConfig.Name = "m_ToolStripButtonConfig";
            this.m_ToolStripButtonConfig.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonConfig.Text = "Config";
            this.m_ToolStripButtonConfig.ToolTipText = "Configure Formula";
            this.m_ToolStripButtonConfig.Click += new System.EventHandler(this.m_ToolStripButtonConfig_Click);
            // 
            // m_ToolStripButtonUseChartCustomTimings
            // 
            this.m_ToolStripButtonUseChartCustomTimings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonUseChartCustomTimings.Image = global::VelviNor.Properties.Resources.Link;
            this.m_ToolStripButtonUseChartCustomTimings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonUseChartCustomTimings.Name = "m_ToolStripButtonUseChartCustomTimings";
            this.m_ToolStripButtonUseChartCustomTimings.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Use Custom Chart Timings";
            this.m_ToolStripButtonUseChartCustomTimings.Click += new System.EventHandler(this.m_ToolStripButtonUseChartCustomTimings_Click);
            // 
            // m_ToolStripButtonTopMostWindow
            // 
            this.m_ToolStripButtonTopMostWindow.CheckOnClick = true;
            this.m_ToolStripButtonTopMostWindow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonTopMostWindow.Image = global::VelviNor.Properties.Resources.top_back;
            this.m_ToolStripButtonTopMostWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonTopMostWindow.Name = "m_ToolStripButtonTopMostWindow";
            this.m_ToolStripButtonTopMostWindow.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonTopMostWindow.Text = "Floating Window";
            this.m_ToolStripButtonTopMostWindow.Visible = false;
            this.m_ToolStripButtonTopMostWindow.CheckedChanged += new System.EventHandler(this.m_ToolStripButtonTopMostWindow_CheckedChanged);
            // 
            // m_ToolStripButtonLinkUnlink
            // 
            this.m_ToolStripButtonLinkUnlink.CheckOnClick = true;
            this.m_ToolStripButtonLinkUnlink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonLinkUnlink.Image = global::VelviNor.Properties.Resources.Link;
            this.m_ToolStripButtonLinkUnlink.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonLinkUnlink.Name = "m_ToolStripButtonLinkUnlink";
            this.m_ToolStripButtonLinkUnlink.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonLinkUnlink.ToolTipText = "Link";
            this.m_ToolStripButtonLinkUnlink.CheckedChanged += new System.EventHandler(this.m_ToolStripButtonLinkUnlink_CheckedChanged);
            // 
            // m_toolStripButtonContinuousData
            // 
            this.m_toolStripButtonContinuousData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonContinuousData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonContinuousData.Name = "m_toolStripButtonContinuousData";
            this.m_toolStripButtonContinuousData.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonContinuousData.Text = "Contract";
            this.m_toolStripButtonContinuousData.Visible = false;
            this.m_toolStripButtonContinuousData.Click += new System.EventHandler(this.m_toolStripButtonContinuousData_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(543, 28);
            this.m_PanelLabel.TabIndex = 3;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.MaxLength = 30;
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(543, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // CFrmCustomIndexChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 312);
            this.Controls.Add(this.m_panelForChart);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFrmCustomIndexChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Chart";
            this.Load += new System.EventHandler(this.CFrmCustomIndexChart_Load);
            this.SizeChanged += new System.EventHandler(this.CFrmCustomIndexChart_SizeChanged);
            this.Activated += new System.EventHandler(this.CFrmCustomIndexChart_Activated);
            this.VisibleChanged += new System.EventHandler(this.CFrmCustomIndexChart_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCustomIndexChart_FormClosing);
            this.LocationChanged += new System.EventHandler(this.CFrmCustomIndexChart_LocationChanged);
            this.m_panelForChart.ResumeLayout(false);
            this.m_panelForChart.PerformLayout();
            this.m_PanelBrowser.ResumeLayout(false);
            this.m_ToolStripChart.ResumeLayout(false);
            this.m_ToolStripChart.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the tooltip, because the tooltip was created
            // with that container; child controls are disposed by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Variables
        private IContainer components;
        private ToolTip m_ShortcuttoolTip;
        private ToolStripButton m_ToolStripButtonLabel;
        public ToolStripButton m_toolStripButtonContinuousData;
        public Panel m_panelForChart;
        private Panel m_PanelBrowser;
        public WebBrowser m_objWebBrowserChart;
        private ToolStrip m_ToolStripChart;
        private ToolStripButton m_ToolStripButtonFloat;
        private ToolStripButton m_ToolStripButtonTitle;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private ToolStripButton m_ToolStripButtonConfig;
        private ToolStripButton m_ToolStripButtonUseChartCustomTimings;
        private ToolStripButton m_ToolStripButtonLinkUnlink;
        private ToolStripButton m_ToolStripButtonTopMostWindow;

        /// <summary>
        /// Flat 22x20 buttons anchored top-right that start hidden; their text gives Alt mnemonics,
        /// which their tooltips also show.
        /// </summary>
        private Button m_buttonW;
        private Button m_buttonM;
        private Button m_buttonI;
        private Button m_buttonD;

        public int m_nSegmentId;
        public int m_nInstrumentType;
        public bool AlloweReplace;
        public bool IsLoadChartCalled;
        
        public bool m_bIscontractSpecificData;
        public int m_nCountForLoadChart;
        public int m_nPreviousFTCode;
        int m_nSymbolSearchPanelHeight;
        public bool AllowExcel;

        public int m_nContractType;

        /// <summary>
        /// Zero-sized buttons whose text sets Alt+A and Alt+G mnemonics, so their click handlers
        /// can be reached from the keyboard while the buttons take no space.
        /// </summary>
        Button m_btnMinimize;
        Button m_btnMaximize;

        #endregion

        #region define events

        /// <summary>
        /// Each event stays null until something subscribes, so code raising it has to check for
        /// null first.
        /// </summary>
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;

        public event m_objProcessMenuItemSaveWorkSpace m_eventProcessMenuItemSaveWorkSpace;

        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;

        public event UIPictureChange OnUIPictureChangeEvent;

        public event MaximizeWindow MaximizeWindowEvent;

        public event BcastDeleteRequest BcastDeleteRequestevent;

        public event IndicesBcastDeleteRequest IndicesBcastDeleteRequestevent;
        #endregion


        CDSChartDataWindow m_objCommonChartDataWindow = null;
        System.Drawing.Size m_objRestoreSize = new System.Drawing.Size();
        System.Drawing.Point m_objLocation = new System.Drawing.Point();

        public bool m_bMaximize;
        bool m_bMinimize;
        private bool m_bIsChartloaded;

        #region Toolbars

        private bool m_bIsFloat;

        private bool m_bIsTopWindow;
        private bool m_bIsHeaderVisible; //header of the ChartDataWindow
        public bool m_bIsHide;
        private Point m_objDockLocation = new Point();
        private long m_nOpenInterest;

        private bool m_bIsLabelVisible;

        public int m_nCount;
        int m_nLabelHeight;
        #endregion

        #region Hashtable

        /// <summary>
        /// Static, so every instance of this form shares the same table.
        /// </summary>
        public static System.Collections.Hashtable m_objScripTickerHasTable;
        public static System.Collections.Hashtable m_objSpreadTickerSymbolHasTable;

        #endregion

        #region Constructor and Public Variables

        #region public variables
        public bool m_bLoadWorkSpace = false;
        #endregion

        #endregion

        #region BSE
        public bool m_bNSEFAODuration;
        #endregion

        #region Chart Infom

        bool m_bChartCustomTimings;
        public bool m_bIsLinkCustomChart;
        bool m_bChartCustomTimeSettingsApply;
        FrmChartCustomTimeSettings m_objChartCustomTimeSettings;
        public bool m_bChartInitialised;
        public bool m_bWindowLoadCheck;
        public bool m_bPrepublishCheck;

        public bool m_bWindowLoadCheckForPrev;

        #endregion



        private FormWindowState m_objwindowstate;
        private Size m_objWindowTitleSize;


        tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;

        CLorvaDexSegmentAllowed m_objTickerPlantSegmentAllowed;

        /// <summary>
        /// This method fires a process menu eventwindow event to the MDI parent
        /// </summary>
        /// <param name="a_psobjFormResizeMinimise"></param>
        /// <param name="p_psobjForm"></param>
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);

        /// <summary>
        /// Takes the window as a plain object so the receiver can handle this form like any other
        /// window type.
        /// </summary>
        public delegate void m_objProcessMenuItemSaveWorkSpace(object f_objthis);

        /// <summary>
        /// This method fires a ZOrder-ChangeEvent notifying the MDI Parent about the change in Mdi Children ZOrder index.
        /// </summary>
        public delegate void MDIChildrenZOrderChange(object f_objfrmNormalChart);

        /// <summary>
        /// This method Changes the image between Maximize and Restore and fires PictureChange event to MDI Prent.
        /// </summary>
        public delegate void UIPictureChange(object f_objWindow);

        /// <summary>
        /// This method maximizes all the Mdi Children - consistent with MDI Parent window.
        /// </summary> 
        public delegate void MaximizeWindow(object f_objWindow);

        /// <summary>
        /// This method is Invoked when TouchDelete Message is sent by the Server
        /// This method calls the Delete/Refresh Method of the Window 
        /// </summary>
        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);

        public delegate void IndicesBcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);

        #region UI Events

        public delegate void ChartFormActivated(Object a_psobjChartForm);

        public delegate void m_objFloatWindow(object f_objWindow);

        public delegate void m_objUnFloatWindow(Object p_psobjForm);
        #endregion UI Events

        /// <summary>
        /// Plain delegate fields rather than events, so code in this class can assign or replace
        /// them directly.
        /// </summary>
        ChartFormActivated m_ChartFormActivatedHandler;
        m_objFloatWindow m_FloatWindowHandler;
        m_objUnFloatWindow m_UnFloatWindowHandler;

        #region Link - Unlink
        /// <summary>
        /// Carries the requesting window together with the chart key and title it wants added.
        /// </summary>
        public delegate void m_objSentAddReqForChart(object f_objWindow, string f_strChartKey, string f_strChartTitle);
        m_objSentAddReqForChart m_SentAddReqForChartHandler;

        public delegate void m_DelLinked(Form m_objForm);

        public delegate void m_DelUnlinked(Form m_objForm);
        m_DelLinked m_LinkedHandler;
        m_DelUnlinked m_UnlinkedHandler;

        #endregion

        m_objGetContractType m_GetContractTypeHandler;

        #region public variables

        #region public properties
        /// <summary>
        /// Reads and writes the backing list directly; a null value is stored as given.
        /// </summary>
        public ArrayList m_ArrayListWorkSplaceLoad
        {
            get
            { return m_objArrayListNew; }
            set { m_objArrayListNew = value; }
        }

        public string PreviousDroppedChartKey
        {
            get
            { return m_strPreviousDroppedChartKeyForWorkSpace; }
            set { m_strPreviousDroppedChartKeyForWorkSpace = value; }
        }

        public string PreviousDroppedTitle
        {
            get
            { return m_strPreviousDroppedChartTitleWorkSpace; }
            set { m_strPreviousDroppedChartTitleWorkSpace = value; }
        }

        public string PreviousKeyWithStar
        {
            get
            { return m_strPreviousKeyWithStarWorkSplace; }
            set { m_strPreviousKeyWithStarWorkSplace = value; }
        }

        public string PreviousChartFormulla
        {
            get
            { return m_strPreviousChartFormulaWorkSplace; }
            set { m_strPreviousChartFormulaWorkSplace = value; }
        }

        public string ViewType
        {
            get
            { return m_strViewTpye; }
            set { m_strViewTpye = value; }
        }
        public int GetHandle
        {
            get
            {

                // Reading Handle creates the native window if it does not exist yet, so this can
                // force handle creation. IntPtr.ToInt32 throws OverflowException when a 64-bit
                // value does not fit in 32 bits.
                return (this.Handle).ToInt32();
            }

        }

        public bool IsFloat
        {
            get
            { return m_bIsFloat; }
            set { m_bIsFloat = value; }
        }


        /// <summary>
        /// Backed by m_bIsTitileVisible; nothing here ties it to the Title toolstrip button's
        /// checked state.
        /// </summary>
        public bool IsTitleVisible
        {
            get
            { return m_bIsTitileVisible; }
            set
            { m_bIsTitileVisible = value; }
        }

        public bool IsHeaderVisible
        {
            get { return m_bIsHeaderVisible; }
            set { m_bIsHeaderVisible = value; }
        }

        public bool IsLabelVisible
        {
            get { return m_bIsLabelVisible; }
            set { m_bIsLabelVisible = value; }
        }

        public bool IsLoadWorkSpace
        {
            get { return m_bLoadWorkSpace; }
            set { m_bLoadWorkSpace = value; }
        }

        /// <summary>
        /// Only the flag is stored here; setting it does not by itself change the custom timings
        /// toolstrip button.
        /// </summary>
        public bool UseChartCustomTimings
        {
            get { return m_bChartCustomTimings; }
            set { m_bChartCustomTimings = value; }
        }

        public bool IsTopWindow
        {
            get { return m_bIsTopWindow; }
            set { m_bIsTopWindow = value; }
        }


        /// <summary>
        /// Wraps the public field m_bIsLinkCustomChart, so callers can change the same value with
        /// or without this property.
        /// </summary>
        public bool IsLinkCustomChart
        {
            get { return m_bIsLinkCustomChart; }
            set { m_bIsLinkCustomChart = value; }
        }

        /// <summary>
        /// The string is stored and returned unchanged, with no parsing or validation at this
        /// point.
        /// </summary>
        public string ChartDaysIgnoredString
        {
            get { return m_strChartDaysIgnoredString; }
            set { m_strChartDaysIgnoredString = value; }
        }


        #endregion
        #endregion
    }

}
