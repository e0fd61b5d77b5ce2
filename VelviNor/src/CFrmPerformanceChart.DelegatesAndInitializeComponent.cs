/*
 * Holds the chart form's static settings, its delegate signatures and its designer-built layout.
 * The static fields are shared by every instance of the form. InitializeComponent builds the
 * control tree: a label text box docked at the top, then a panel that stacks the toolstrip, the
 * symbol search panel and a web browser filling the rest. It also wires control and form events to
 * handlers in the other part of the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32;
using System.Collections.Concurrent;

using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;
using Tickerplant_SpreadSymbol;

namespace VelviNor
{
    public partial class CFrmPerformanceChart : Form, TickerPlant_UI.IGeneralUIWindow, IChartToolbar
    {
        #region "Member Variables"
        private static int m_nInstanceCount = 0;

        public static string m_strTickerFormula = "";
        public static string m_strColumnName = "";
        public static string m_strSpreadTickerSymbol = "";

        public static int m_nTypeOfData = 1;

        /// <summary>
        /// One tooltip object serves every open chart form.
        /// </summary>
        private static ExToolTip m_tip = new ExToolTip();

        #endregion

        #region "Delegates"

        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);
        public delegate void ChartFormActivated(object f_nWindow);
        public delegate void IndicesBcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);
        public delegate void MDIChildrenZOrderChange(object f_objfrmNormalChart);
        public delegate void MaximizeWindow(object f_objWindow);
        public delegate void UIPictureChange(object f_objWindow);
        public delegate void m_ProcessChartOnSymbolSearch(Form m_objForm, string f_strKey);
        public delegate void m_objFloatWindow(object f_objWindow);
        public delegate void m_objProcessMenuItemSaveWorkSpace(object f_objthis);
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        public delegate void m_objSentAddReqForChart(object f_objWindow, string f_strChartKey, string f_strChartTitle);
        public delegate void m_objUnFloatWindow(object f_objWindow);

        #endregion

        /// <summary>
        /// Each container's layout is suspended while properties are set and resumed once at the
        /// end. Because m_PanelLabel is added after m_panelForChart, WinForms docks it first, so
        /// the label takes the top 28 pixels and the chart panel fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmPerformanceChart));
            this.m_ShortcuttoolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_buttonW = new System.Windows.Forms.Button();
            this.m_buttonM = new System.Windows.Forms.Button();
            this.m_buttonI = new System.Windows.Forms.Button();
            this.m_buttonD = new System.Windows.Forms.Button();
            this.m_panelForChart = new System.Windows.Forms.Panel();
            this.m_btnMinimize = new System.Windows.Forms.Button();
            this.m_btnMaximize = new System.Windows.Forms.Button();
            this.m_PanelBrowser = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_objWebBrowserChart = new System.Windows.Forms.WebBrowser();
            this.m_PanelSymbolSearch = new System.Windows.Forms.Panel();
            this.m_objTickerPlantPanelSymblSearch = new FennoRel.CTickerPlantPanelSymblSearch();
            this.m_ToolStripChart = new System.Windows.Forms.ToolStrip();
            this.m_ToolStripBtnSymblSrch = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonFloat = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonTitle = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonLabel = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonUseChartCustomTimings = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonTopMostWindow = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonContinuousData = new System.Windows.Forms.ToolStripButton();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.m_panelForChart.SuspendLayout();
            this.m_PanelBrowser.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_PanelSymbolSearch.SuspendLayout();
            this.m_ToolStripChart.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonW
            // 
            this.m_buttonW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonW.FlatAppearance.BorderSize = 0;
            this.m_buttonW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonW.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_buttonW.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_buttonW.Image = global::VelviNor.Properties.Resources.w;
            this.m_buttonW.Location = new System.Drawing.Point(494, 1);
            this.m_buttonW.Name = "m_buttonW";
            this.m_buttonW.Size = new System.Drawing.Size(22, 20);
            this.m_buttonW.TabIndex = 18;
            this.m_buttonW.Text = "&W";
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonW, "Alt + W");
            this.m_buttonW.UseVisualStyleBackColor = true;
            this.m_buttonW.Visible = false;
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
            this.m_buttonM.Location = new System.Drawing.Point(517, 1);
            this.m_buttonM.Name = "m_buttonM";
            this.m_buttonM.Size = new System.Drawing.Size(22, 20);
            this.m_buttonM.TabIndex = 19;
            this.m_buttonM.Text = "&M";
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonM, "Alt + M");
            this.m_buttonM.UseVisualStyleBackColor = true;
            this.m_buttonM.Visible = false;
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
            this.m_buttonI.Location = new System.Drawing.Point(470, 1);
            this.m_buttonI.Name = "m_buttonI";
            this.m_buttonI.Size = new System.Drawing.Size(22, 20);
            this.m_buttonI.TabIndex = 17;
            this.m_buttonI.Text = "&I";
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonI, "Alt + I");
            this.m_buttonI.UseVisualStyleBackColor = true;
            this.m_buttonI.Visible = false;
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
            this.m_buttonD.Location = new System.Drawing.Point(446, 1);
            this.m_buttonD.Name = "m_buttonD";
            this.m_buttonD.Size = new System.Drawing.Size(22, 20);
            this.m_buttonD.TabIndex = 16;
            this.m_buttonD.Text = "&D";
            this.m_ShortcuttoolTip.SetToolTip(this.m_buttonD, "Alt + D");
            this.m_buttonD.UseVisualStyleBackColor = true;
            this.m_buttonD.Visible = false;
            this.m_buttonD.Click += new System.EventHandler(this.m_buttonD_Click);
            // 
            // m_panelForChart
            // 
            this.m_panelForChart.Controls.Add(this.m_btnMinimize);
            this.m_panelForChart.Controls.Add(this.m_btnMaximize);
            this.m_panelForChart.Controls.Add(this.m_PanelBrowser);
            this.m_panelForChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelForChart.Location = new System.Drawing.Point(0, 28);
            this.m_panelForChart.Name = "m_panelForChart";
            this.m_panelForChart.Size = new System.Drawing.Size(543, 284);
            this.m_panelForChart.TabIndex = 0;
            // 
            // m_btnMinimize
            // 
            this.m_btnMinimize.Location = new System.Drawing.Point(412, 1);
            this.m_btnMinimize.Name = "m_btnMinimize";
            this.m_btnMinimize.Size = new System.Drawing.Size(0, 0);
            this.m_btnMinimize.TabIndex = 12;
            this.m_btnMinimize.Text = "&G";
            this.m_btnMinimize.UseVisualStyleBackColor = true;
            this.m_btnMinimize.Click += new System.EventHandler(this.m_btnMinimize_Click);
            // 
            // m_btnMaximize
            // 
            this.m_btnMaximize.Location = new System.Drawing.Point(376, 1);
            this.m_btnMaximize.Name = "m_btnMaximize";
            this.m_btnMaximize.Size = new System.Drawing.Size(0, 0);
            this.m_btnMaximize.TabIndex = 11;
            this.m_btnMaximize.Text = "&A";
            this.m_btnMaximize.UseVisualStyleBackColor = true;
            this.m_btnMaximize.Click += new System.EventHandler(this.m_btnMaximize_Click);
            // 
            // m_PanelBrowser
            // 
            this.m_PanelBrowser.Controls.Add(this.panel1);
            this.m_PanelBrowser.Controls.Add(this.m_PanelSymbolSearch);
            this.m_PanelBrowser.Controls.Add(this.m_buttonW);
            this.m_PanelBrowser.Controls.Add(this.m_buttonM);
            this.m_PanelBrowser.Controls.Add(this.m_buttonI);
            this.m_PanelBrowser.Controls.Add(this.m_buttonD);
            this.m_PanelBrowser.Controls.Add(this.m_ToolStripChart);
            this.m_PanelBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBrowser.Name = "m_PanelBrowser";
            this.m_PanelBrowser.Size = new System.Drawing.Size(543, 284);
            this.m_PanelBrowser.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_objWebBrowserChart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(543, 231);
            this.panel1.TabIndex = 21;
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
            this.m_objWebBrowserChart.Size = new System.Drawing.Size(543, 231);
            this.m_objWebBrowserChart.TabIndex = 1;
            this.m_objWebBrowserChart.WebBrowserShortcutsEnabled = false;
            // 
            // m_PanelSymbolSearch
            // 
            this.m_PanelSymbolSearch.Controls.Add(this.m_objTickerPlantPanelSymblSearch);
            this.m_PanelSymbolSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelSymbolSearch.Location = new System.Drawing.Point(0, 25);
            this.m_PanelSymbolSearch.Name = "m_PanelSymbolSearch";
            this.m_PanelSymbolSearch.Size = new System.Drawing.Size(543, 28);
            this.m_PanelSymbolSearch.TabIndex = 20;
            this.m_PanelSymbolSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PanelSymbolSearch_MouseClick);
            // 
            // m_objTickerPlantPanelSymblSearch
            // 
            this.m_objTickerPlantPanelSymblSearch.LabelHeight_ParentForm = 0;
            this.m_objTickerPlantPanelSymblSearch.Location = new System.Drawing.Point(0, 0);
            this.m_objTickerPlantPanelSymblSearch.Margin = new System.Windows.Forms.Padding(4);
            this.m_objTickerPlantPanelSymblSearch.Name = "m_objTickerPlantPanelSymblSearch";
            this.m_objTickerPlantPanelSymblSearch.Size = new System.Drawing.Size(284, 28);
            this.m_objTickerPlantPanelSymblSearch.TabIndex = 13;
            // 
            // m_ToolStripChart
            // 
            this.m_ToolStripChart.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripBtnSymblSrch,
            this.m_ToolStripButtonFloat,
            this.m_ToolStripButtonTitle,
            this.m_ToolStripButtonLabel,
            this.m_ToolStripButtonUseChartCustomTimings,
            this.m_ToolStripButtonTopMostWindow,
            this.m_toolStripButtonContinuousData});
            this.m_ToolStripChart.Location = new System.Drawing.Point(0, 0);
            this.m_ToolStripChart.Name = "m_ToolStripChart";
            this.m_ToolStripChart.Size = new System.Drawing.Size(543, 25);
            this.m_ToolStripChart.TabIndex = 15;
            this.m_ToolStripChart.Text = "toolStrip1";
            // 
            // m_ToolStripBtnSymblSrch
            // 
            this.m_ToolStripBtnSymblSrch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripBtnSymblSrch.Image = global::VelviNor.Properties.Resources.toggle_expand;
            this.m_ToolStripBtnSymblSrch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripBtnSymblSrch.Name = "m_ToolStripBtnSymblSrch";
            this.m_ToolStripBtnSymblSrch.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripBtnSymblSrch.ToolTipText = "Symbol Search";
            this.m_ToolStripBtnSymblSrch.Click += new System.EventHandler(this.m_ToolStripBtnSymblSrch_Click);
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
            // m_ToolStripButtonUseChartCustomTimings
            // 
            this.m_ToolStripButtonUseChartCustomTimings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonUseChartCustomTimings.Image = global::VelviNor.Properties.Resources.Link;
            this.m_ToolStripButtonUseChartCustomTimings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripButtonUseChartCustomTimings.Name = "m_ToolStripButtonUseChartCustomTimings";
            this.m_ToolStripButtonUseChartCustomTimings.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Use Custom Chart Timings";
            this.m_ToolStripButtonUseChartCustomTimings.Visible = false;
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
            // m_toolStripButtonContinuousData
            // 
            this.m_toolStripButtonContinuousData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonContinuousData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonContinuousData.Name = "m_toolStripButtonContinuousData";
            this.m_toolStripButtonContinuousData.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonContinuousData.Text = "Contract";
            this.m_toolStripButtonContinuousData.Visible = false;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(543, 28);
            this.m_PanelLabel.TabIndex = 1;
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
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // CFrmPerformanceChart
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(543, 312);
            this.Controls.Add(this.m_panelForChart);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFrmPerformanceChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Performance Chart";
            this.Load += new System.EventHandler(this.CFrmPerformanceChart_Load);
            this.SizeChanged += new System.EventHandler(this.CFrmPerformanceChart_SizeChanged);
            this.Activated += new System.EventHandler(this.CFrmPerformanceChart_Activated);
            this.VisibleChanged += new System.EventHandler(this.CFrmPerformanceChart_VisibleChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmPerformanceChart_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmPerformanceChart_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmPerformanceChart_FormClosing);
            this.m_panelForChart.ResumeLayout(false);
            this.m_PanelBrowser.ResumeLayout(false);
            this.m_PanelBrowser.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.m_PanelSymbolSearch.ResumeLayout(false);
            this.m_ToolStripChart.ResumeLayout(false);
            this.m_ToolStripChart.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }

    }

}
