/*
 * Declares part of a chart window form: static state shared by every open chart window, delegate
 * types for its callbacks, and the designer method that builds its controls. A label strip sits
 * above a chart area made of a toolbar, a symbol search strip and an embedded browser. Several
 * delegates take ref parameters, so the called method writes its answer into the caller's
 * variable. CScripDetails is a plain record of a chart's keys, data type, contract type and title.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;


namespace VelviNor
{
    public partial class CFrmSelectChart : Form, IGeneralUIWindow, TickerPlant_Common.IChartToolbar
    {
        /// <summary>
        /// Static, so one counter is shared by all chart windows rather than kept per window.
        /// </summary>
        private static int m_nInstanceCount = 0;

        /// <summary>
        /// Both privilege flags are static and start false until set.
        /// </summary>
        private static bool m_bIsNSEEQPriviledge = false;
        private static bool m_bIsNSEFAOPriviledge = false;

        public static bool m_bActiveBacktestCheck = false;

        /// <summary>
        /// Static map from a string key to its own name/value pairs. It is created when the type
        /// loads, so it is not null unless it is reassigned.
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> m_objArrChartBacktestParameter = new Dictionary<string, Dictionary<string, string>>();

        static bool m_isStrategy;

        private static string m_strChartDataFreq = "";

        /// <summary>
        /// One tooltip object is shared by every window.
        /// </summary>
        private static TickerPlant_Common.ExToolTip m_tip = new TickerPlant_Common.ExToolTip();

        #region Main Screen Form Variables
        public delegate void DelChartParamater(string l_strtickscan, string l_strOHLCPos, string f_strIndicatorName, string f_strSubIndicator_Pos, string l_strTickoffset1);
        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);
        public delegate void MaximizeWindow(object f_objWindow);
        public delegate void UIPictureChange(object f_objWindow);
        public delegate void MDIChildrenZOrderChange(object f_objfrmNormalChart);
        /// <summary>
        /// The ref string parameter lets the handler return the symbol text into the caller's
        /// variable.
        /// </summary>
        public delegate void m_objGetNSECURSymbol(int f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo);
        public delegate void m_objProcessAlerts(string f_strKey, int f_nMessageType);
        public delegate void IndicesBcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);

        #region Shortcut keys

        public delegate void m_objCallSelectChartShortcut(string f_strKey, string f_strSymbol, int f_nContractType, int l_nMsgType, int f_nMessageType, string f_strChartTitle, Form f_objForm, string f_strViewType);

        public delegate void m_objCallNSECURSelectChartShortcut(string f_strKey, string f_strSymbol, int f_nContractType, int f_nMessageType, Form f_objForm, string f_strViewType);

        public delegate void m_objCallMCXSelectChartShortcut(string f_strKey, string f_strSymbol, int f_nContractType, int l_nMsgType, int f_nMessageType, string f_strChartTitle, Form f_objForm, string f_strViewType);

        public delegate void m_objCallNCDEXSelectChartShortcut(string f_strKey, int f_nContractType, int f_nMessageType, Form f_objForm, string f_strViewType);

        /// <summary>
        /// The expiry result comes back through the ref int l_nExpiryDate parameter.
        /// </summary>
        public delegate void m_objCallSelectExpiryChartShortcut(int l_nSegmentId, int l_nContractType, int l_nInstrumentType, string l_strSymbol, string l_strInstrumentType, string l_strExpiryDate, string l_strInstrument, int l_nIdentifierUnderlying, ref int l_nExpiryDate);

        public delegate void m_objGetNSEEQSymbol(int f_nFTCode, string f_strTableName, string f_strSeries, ref string f_strSymbolInfo);

        public delegate void m_objGetNSEFAOSymbol(int f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo);

        /// <summary>
        /// The callee may fill or replace the caller's ArrayList through the ref parameter.
        /// </summary>
        public delegate void m_objGetNSEFAOFTCode(string l_strInstrument, ref ArrayList l_arrFTCode);
        
        public delegate void m_objGetMCXSymbol(int f_nFTCode, int f_nIdentifierUnderlying, ref string f_strSymbolInfo);

        /// <summary>
        /// The handler reports the result through the ref bool parameter.
        /// </summary>
        public delegate void m_objGetContractType(string f_strChartKey, ref bool IsNearMonthContract);
        #endregion

        #region Bug-31086, Implenting Margin Scanner in chart
        public delegate void m_objProcessMenuItemSaveWorkSpace(object f_objthis);
        public delegate void ChartFormActivated(object f_nWindow);
        #endregion

        #region Bug-31688, Linking symbols in Opener Chart
        public delegate void m_DelLinked(Form m_objForm);
        public delegate void m_DelUnlinked(Form m_objForm);
        #endregion

        #region Bug-33360 Open Backtest form from chart window
        public delegate void m_ProcessChartOnSymbolSearch(Form m_objForm, string f_strKey);
        #endregion

        #region Bug-36974, Adding SpreadScanner option in CFRMNormalChart
        public delegate void m_objFloatWindow(object f_objWindow);
        public delegate void m_objUnFloatWindow(object f_objWindow);
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        #endregion

        #region Bug -36133: Support to select expiry form Chart Fit line toolbar
        public delegate void m_objSentAddReqForChart(object f_objWindow, string f_strChartKey, string f_strChartTitle);
        #endregion

        /// <summary>
        /// Docking follows the reverse of the order controls are added. m_PanelLabel is added last,
        /// so it takes the top 28 px and m_panelForChart fills the rest. Inside that panel the
        /// toolbar takes 0–25, the search strip 25–51, and the browser fills from 51. The minimize
        /// and maximize buttons are 0×0, so only their Alt+G and Alt+A mnemonics reach them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmSelectChart));
            this.m_panelForChart = new System.Windows.Forms.Panel();
            this.m_ShortcuttoolTip = new System.Windows.Forms.ToolTip();
            this.m_btnMinimize = new System.Windows.Forms.Button();
            this.m_BtnMaximize = new System.Windows.Forms.Button();
            this.m_buttonW = new System.Windows.Forms.Button();
            this.m_buttonM = new System.Windows.Forms.Button();
            this.m_buttonI = new System.Windows.Forms.Button();
            this.m_buttonD = new System.Windows.Forms.Button();
            this.m_PanelBrowser = new System.Windows.Forms.Panel();
            this.m_objWebBrowserChart = new System.Windows.Forms.WebBrowser();
            this.m_PanelSymbolSearch = new System.Windows.Forms.Panel();
            this.m_objLorvaDexPanelSymblSearch = new FennoRel.CTickerPlantPanelSymblSearch();
            this.m_ToolStripChart = new System.Windows.Forms.ToolStrip();
            this.m_ToolStripBtnSymblSrch = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonFloat = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonTitle = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonLabel = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripDefaultButton = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripDropDownButtonTradeLineSaving = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_ToolStripMenuItemSaveSymbol = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripButtonLinkUnlink = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonContinuousData = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonUseChartCustomTimings = new System.Windows.Forms.ToolStripButton();
            this.m_ToolStripButtonTopMostWindow = new System.Windows.Forms.ToolStripButton();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_panelForChart.SuspendLayout();
            this.m_PanelBrowser.SuspendLayout();
            this.m_PanelSymbolSearch.SuspendLayout();
            this.m_ToolStripChart.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelForChart
            // 
            this.m_panelForChart.Controls.Add(this.m_btnMinimize);
            this.m_panelForChart.Controls.Add(this.m_BtnMaximize);
            this.m_panelForChart.Controls.Add(this.m_buttonW);
            this.m_panelForChart.Controls.Add(this.m_buttonM);
            this.m_panelForChart.Controls.Add(this.m_buttonI);
            this.m_panelForChart.Controls.Add(this.m_buttonD);
            this.m_panelForChart.Controls.Add(this.m_PanelBrowser);
            this.m_panelForChart.Controls.Add(this.m_PanelSymbolSearch);
            this.m_panelForChart.Controls.Add(this.m_ToolStripChart);
            this.m_panelForChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelForChart.Location = new System.Drawing.Point(0, 28);
            this.m_panelForChart.Name = "m_panelForChart";
            this.m_panelForChart.Size = new System.Drawing.Size(543, 284);
            this.m_panelForChart.TabIndex = 0;
            // 
            // m_btnMinimize
            // 
            this.m_btnMinimize.Location = new System.Drawing.Point(328, 2);
            this.m_btnMinimize.Name = "m_btnMinimize";
            this.m_btnMinimize.Size = new System.Drawing.Size(0, 0);
            this.m_btnMinimize.TabIndex = 11;
            this.m_btnMinimize.Text = "&G";
            this.m_ShortcuttoolTip.SetToolTip(this.m_btnMinimize, "Alt +G");
            this.m_btnMinimize.UseVisualStyleBackColor = false;
            this.m_btnMinimize.Click += new System.EventHandler(this.m_btnMinimize_Click);
            // 
            // m_BtnMaximize
            // 
            this.m_BtnMaximize.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_BtnMaximize.Location = new System.Drawing.Point(302, 2);
            this.m_BtnMaximize.Name = "m_BtnMaximize";
            this.m_BtnMaximize.Size = new System.Drawing.Size(0, 0);
            this.m_BtnMaximize.TabIndex = 10;
            this.m_BtnMaximize.Text = "&A";
            this.m_ShortcuttoolTip.SetToolTip(this.m_BtnMaximize, "Alt + A");
            this.m_BtnMaximize.UseVisualStyleBackColor = false;
            this.m_BtnMaximize.Click += new System.EventHandler(this.m_BtnMaximize_Click);
            // 
            // m_buttonW
            // 
            this.m_buttonW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonW.FlatAppearance.BorderSize = 0;
            this.m_buttonW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_buttonW.Font = new System.Drawing.Font("Microsoft Sans Serif", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_buttonW.ForeColor = System.Drawing.SystemColors.Highlight;
            this.m_buttonW.Image = global::VelviNor.Properties.Resources.w;
            this.m_buttonW.Location = new System.Drawing.Point(489, 1);
            this.m_buttonW.Name = "m_buttonW";
            this.m_buttonW.Size = new System.Drawing.Size(20, 20);
            this.m_buttonW.TabIndex = 8;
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
            this.m_buttonM.Location = new System.Drawing.Point(513, 1);
            this.m_buttonM.Name = "m_buttonM";
            this.m_buttonM.Size = new System.Drawing.Size(20, 20);
            this.m_buttonM.TabIndex = 9;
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
            this.m_buttonI.Location = new System.Drawing.Point(466, 1);
            this.m_buttonI.Name = "m_buttonI";
            this.m_buttonI.Size = new System.Drawing.Size(20, 20);
            this.m_buttonI.TabIndex = 7;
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
            this.m_buttonD.Location = new System.Drawing.Point(442, 1);
            this.m_buttonD.Name = "m_buttonD";
            this.m_buttonD.Size = new System.Drawing.Size(20, 20);
            this.m_buttonD.TabIndex = 6;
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
            this.m_PanelBrowser.Location = new System.Drawing.Point(0, 51);
            this.m_PanelBrowser.Name = "m_PanelBrowser";
            this.m_PanelBrowser.Size = new System.Drawing.Size(543, 233);
            this.m_PanelBrowser.TabIndex = 3;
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
            this.m_objWebBrowserChart.Size = new System.Drawing.Size(543, 233);
            this.m_objWebBrowserChart.TabIndex = 0;
            this.m_objWebBrowserChart.WebBrowserShortcutsEnabled = false;
            // 
            // m_PanelSymbolSearch
            // 
            this.m_PanelSymbolSearch.Controls.Add(this.m_objLorvaDexPanelSymblSearch);
            this.m_PanelSymbolSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelSymbolSearch.Location = new System.Drawing.Point(0, 25);
            this.m_PanelSymbolSearch.Name = "m_PanelSymbolSearch";
            this.m_PanelSymbolSearch.Size = new System.Drawing.Size(543, 26);
            this.m_PanelSymbolSearch.TabIndex = 4;
            this.m_PanelSymbolSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PanelSymbolSearch_MouseClick);
            // 
            // m_objLorvaDexPanelSymblSearch
            // 
            this.m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = 0;
            this.m_objLorvaDexPanelSymblSearch.Location = new System.Drawing.Point(3, 0);
            this.m_objLorvaDexPanelSymblSearch.Name = "m_objLorvaDexPanelSymblSearch";
            this.m_objLorvaDexPanelSymblSearch.Size = new System.Drawing.Size(278, 26);
            this.m_objLorvaDexPanelSymblSearch.TabIndex = 5;
            // 
            // m_ToolStripChart
            // 
            this.m_ToolStripChart.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_ToolStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripBtnSymblSrch,
            this.m_ToolStripButtonFloat,
            this.m_ToolStripButtonTitle,
            this.m_ToolStripButtonLabel,
            this.m_ToolStripDefaultButton,
            this.m_ToolStripDropDownButtonTradeLineSaving,
            this.m_ToolStripButtonLinkUnlink,
            this.m_toolStripButtonContinuousData,
            this.m_ToolStripButtonUseChartCustomTimings,
            this.m_ToolStripButtonTopMostWindow});
            this.m_ToolStripChart.Location = new System.Drawing.Point(0, 0);
            this.m_ToolStripChart.Name = "m_ToolStripChart";
            this.m_ToolStripChart.Size = new System.Drawing.Size(543, 25);
            this.m_ToolStripChart.TabIndex = 0;
            this.m_ToolStripChart.Text = "toolStrip1";
            this.m_ToolStripChart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_ToolStripChart_MouseClick);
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
            // m_ToolStripDefaultButton
            // 
            this.m_ToolStripDefaultButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripDefaultButton.Image = global::VelviNor.Properties.Resources.SetAsDefault;
            this.m_ToolStripDefaultButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripDefaultButton.Name = "m_ToolStripDefaultButton";
            this.m_ToolStripDefaultButton.Size = new System.Drawing.Size(23, 22);
            this.m_ToolStripDefaultButton.ToolTipText = "Save As Default Settings";
            this.m_ToolStripDefaultButton.Click += new System.EventHandler(this.m_ToolStripDefaultButton_Click);
            // 
            // m_ToolStripDropDownButtonTradeLineSaving
            // 
            this.m_ToolStripDropDownButtonTradeLineSaving.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripDropDownButtonTradeLineSaving.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemSaveSymbol,
            this.m_ToolStripMenuItemClear});
            this.m_ToolStripDropDownButtonTradeLineSaving.Image = ((System.Drawing.Image)(resources.GetObject("m_ToolStripDropDownButtonTradeLineSaving.Image")));
            this.m_ToolStripDropDownButtonTradeLineSaving.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_ToolStripDropDownButtonTradeLineSaving.Name = "m_ToolStripDropDownButtonTradeLineSaving";
            this.m_ToolStripDropDownButtonTradeLineSaving.Size = new System.Drawing.Size(29, 22);
            this.m_ToolStripDropDownButtonTradeLineSaving.ToolTipText = "TrendLines";
            // 
            // m_ToolStripMenuItemSaveSymbol
            // 
            this.m_ToolStripMenuItemSaveSymbol.Name = "m_ToolStripMenuItemSaveSymbol";
            this.m_ToolStripMenuItemSaveSymbol.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemSaveSymbol.Text = "Save Symbol";
            this.m_ToolStripMenuItemSaveSymbol.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveSymbol_Click);
            // 
            // m_ToolStripMenuItemClear
            // 
            this.m_ToolStripMenuItemClear.Name = "m_ToolStripMenuItemClear";
            this.m_ToolStripMenuItemClear.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemClear.Text = "Clear Symbol";
            this.m_ToolStripMenuItemClear.Click += new System.EventHandler(this.m_ToolStripMenuItemClear_Click);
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
            // m_ToolStripButtonUseChartCustomTimings
            // 
            this.m_ToolStripButtonUseChartCustomTimings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_ToolStripButtonUseChartCustomTimings.Image = global::VelviNor.Properties.Resources.ChartTimings_True;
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(543, 28);
            this.m_PanelLabel.TabIndex = 2;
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
            // CFrmSelectChart
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(543, 312);
            this.Controls.Add(this.m_panelForChart);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CFrmSelectChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Normal Chart";
            this.Load += new System.EventHandler(this.CFrmSelectChart_Load);
            this.SizeChanged += new System.EventHandler(this.CFrmSelectChart_SizeChanged);
            this.Activated += new System.EventHandler(this.CFrmSelectChart_Activated);
            this.VisibleChanged += new System.EventHandler(this.CFrmSelectChart_VisibleChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmSelectChart_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmSelectChart_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmSelectChart_FormClosing);
            this.m_panelForChart.ResumeLayout(false);
            this.m_panelForChart.PerformLayout();
            this.m_PanelBrowser.ResumeLayout(false);
            this.m_PanelSymbolSearch.ResumeLayout(false);
            this.m_ToolStripChart.ResumeLayout(false);
            this.m_ToolStripChart.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Public fields with no validation: strings start null and ints start at zero.
    /// </summary>
    public class CScripDetails
    {
        public String m_strKey;
        public String m_strChartKey;
        public int m_nTypeOfData;
        public int m_nContractType;
        public String m_strChartTitle;
    }
}
