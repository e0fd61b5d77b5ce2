/*
 * Shows a live FOREX quote grid for one master instrument and its tenor rows. OpenFromQuickWatch
 * takes a pipe-delimited master key and expands it into one key per tenor. It then raises
 * DataNeededEvent to request data for all of those keys. Touchline messages arrive through
 * ProcessMessage, which builds the same kind of key and hands a copied CMarketWatchDataInfo to
 * AddInMarketWatchListView. That method colours bid and ask against the previous snapshot held in
 * m_objMarketPictureHash, writes the row and then stores the new snapshot. DeInitializeFOREXQuote
 * raises BcastDeleteRequestevent for every key still in that hash before emptying it, so the hash
 * is both the price history and the list of active requests.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZedGraph;

namespace TickerPlant_UI
{
    /// <summary>
    /// Implements IGeneralUIWindow on top of frmUIBase. Several flags this class reads and writes
    /// are not declared here and come from frmUIBase, including m_bIsTitileVisible,
    /// m_bIsFloatWindow, m_bMaximize, m_bMinimize, m_strLabel, m_bIsLabelVisible and
    /// m_objVisualSettingWorkSpace.
    /// </summary>
    public class FrmForexQuote : frmUIBase, IGeneralUIWindow                                                     
	{
        #region Fields
        /// <summary>
        /// Holds the visual settings dialog only while it is open. The menu handler creates it, the
        /// apply callback closes it, and the menu handler disposes it once ShowDialog returns.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

        /// <summary>
        /// Signature for BcastDeleteRequestevent. DeInitializeFOREXQuote raises it with every key
        /// held in m_objMarketPictureHash and a control type of 1.
        /// </summary>
        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);
        public delegate void MDIChildrenZOrderChange(Object f_objWindow);
        /// <summary>
        /// Signature for DataNeededEvent. OpenFromQuickWatch passes the master key followed by the
        /// tenor keys it built, message type 1, and this form as the last argument.
        /// </summary>
        public delegate void DataNeeded(System.Collections.ArrayList f_strKey, int f_nMsgType, Object f_objForexQuote);
        public delegate void UIPictureChange(Object f_objWindow);
        /// <summary>
        /// Signature for the chart request. The key is empty when no row is selected, the title is
        /// built from the segment name and symbol, and the view type passed from this form is
        /// "CompactChart".
        /// </summary>
        public delegate void m_objCallSelectChart(string f_strKey, Int32 f_nContractType, Int32 f_nMessageType, string f_strChartTitle, string f_strViewType);
        public delegate void m_DelLinked(Form m_objForm);
        public delegate void m_DelUnlinked(Form m_objForm);
        /// <summary>
        /// Signature for the event raised when the symbol search panel picks a key that passes the
        /// filters in m_objTickerPlantPanelSymblSearch_m_EventDataProcess.
        /// </summary>
        public delegate void m_ProcessMktDepthOnSymbolSearch(Form m_objForm, string f_strKey);

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private CListViewControl m_ListViewFOREXQuotes;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemmonthWiseMonthEnd;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.Panel m_PanelFilter;
        public FennoRel.CTickerPlantPanelSymblSearch m_objTickerPlantPanelSymblSearch;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;

        /// <summary>
        /// Maps each row key to the last CMarketWatchDataInfo written for it.
        /// AddInMarketWatchListView reads the old entry to decide tick colours before replacing it.
        /// Its keys are the set sent in the delete request on teardown. A count of zero is treated
        /// as "no data loaded" by Load, FormClosing and OpenFromQuickWatch.
        /// </summary>
        public Hashtable                           m_objMarketPictureHash = new Hashtable();
        /// <summary>
        /// One tooltip instance shared by every tooltip change on the link button, so each
        /// SetToolTip call replaces the previous text.
        /// </summary>
        System.Windows.Forms.ToolTip m_objToolTip = new System.Windows.Forms.ToolTip();

        public string           m_strChartWebURL = "";
        public string           m_strChartTemplateURL = "";


        /// <summary>
        /// Source name written into error log entries from ProcessMessage.
        /// </summary>
        public const string TERMINAL_FILE_NAME_FOREX_QUOTE  = "FrmForexQuote.cs";
         
        /// <summary>
        /// Together with the next field, a search key containing either substring is ignored by the
        /// symbol search handler and raises no event.
        /// </summary>
        string m_strForwardStringCheck1 = "COMP Fwd ";
        string m_strForwardStringCheck2 = "COMP CASH/SPOT ";
        /// <summary>
        /// Symbol text of the row whose key equals m_strKeyInfo. It is set when that row is first
        /// created and is used to rebuild the title when the Title option is turned back on.
        /// </summary>
        string m_strSymbol                      = "";                    
        string m_strExchange                    = "";          
        string m_strEqBidPrice                  = "";
        string m_strCmdtyBuyPrice               = "";
        Color  m_ColorCmdtyBuyPrice             = new Color();
        string m_strEqBidQty                    = "";
        string m_strCmdtyBuyQty                 = "";
        Color  m_ColorEqBidQty                  = new Color();
        Color  m_ColorCmdtyBuyQty               = new Color();
       
        string m_strCmdtySellPrice              = "";
        Color  m_ColorCmdtySellPrice            = new Color();
        string m_strEqAskQty                    = "";
        string m_strCmdtySellQty                = "";
        Color  m_ColorEqAskQty                  = new Color();
        Color  m_ColorCmdtySellQty              = new Color();

        string m_strCmdtyLTP                    = "";
        Color  m_ColorCmdtyLTP                  = new Color();

        /// <summary>
        /// Key set used only through IsKeyExist, AddKey, RemoveKey, ClearHash and GetHashCount.
        /// AddKey, RemoveKey and ClearHash act only when the set already holds at least one entry.
        /// </summary>
        public Hashtable m_objTouchlineHash     = new Hashtable();

        /// <summary>
        /// Master key last passed to OpenFromQuickWatch. Its pipe-separated fields are read by
        /// position: index 0 is the segment, index 1 the instrument or message type, index 2 a
        /// record count and index 3 the exchange text. The context menu, the month toggle and the
        /// visual settings callback all parse it the same way.
        /// </summary>
        string m_strKeyInfo                     = "";
        string m_strPrevKeyInfo                 = "";
        string m_strLTQ                         = "";
        string m_strTOValue                     = "";
        /// <summary>
        /// Size and location applied when restoring a window that was maximised during a workspace
        /// load. Load and the Restore menu handler both use them.
        /// </summary>
        public Size m_objDefaultSize            = new Size(515, 386);
        public Point m_objDefaultLocation       = new Point(0, 0);

        /// <summary>
        /// Tenor list for month-wise requests, used when m_bIsMonthEnd is false. It has 28 entries.
        /// The first three are appended to the exchange with a space, and the rest with " Fwd MW "
        /// in between.
        /// </summary>
        public string[] m_strArrayForexMWSpotTenor = { "ON", "TN", "SN", "1W", "2W", "3W", "4W", "0M", "1M", "2M", "3M", "4M", "5M", "6M", "7M", "8M", "9M", "10M", "11M", "12M", "1Y", "2Y", "3Y", "4Y", "5Y", "6Y", "7Y", "10Y" };
        /// <summary>
        /// Tenor list for month-end requests, used when m_bIsMonthEnd is true. It has 28 entries.
        /// The first three are appended with a space, and the rest with " Fwd ME " in between.
        /// </summary>
        public string[] m_strArrayForexSpotTenor = { "CASH/TOM", "CASH/SPOT", "TOM/SPOT", "1W", "2W", "3W", "4W", "0M", "1M", "2M", "3M", "4M", "5M", "6M", "7M", 
                                                                 "8M", "9M", "10M", "11M", "12M", "1Y", "2Y", "3Y", "4Y", "5Y", "6Y", "7Y", "10Y" };
        /// <summary>
        /// Tenor list with 31 entries. It is used for segment 12 instrument type 2, joined with a
        /// backslash, and for segment 17 instrument type 3, joined with " Fwd ".
        /// </summary>
        public string[] m_strArrayForexCCTenor = { "CASH/SPOT", "CASH/TOM", "TOM/SPOT", "ON", "SN", "TN", "01W", "02W", "03W", "04W", "0M", "01M", "02M", "03M", "04M", "05M", 
                                                                 "06M", "07M", "08M", "09M", "10M", "11M", "12M", "01Y", "02Y", "03Y", "04Y", "05Y", "06Y", "07Y", "10Y" };

        /// <summary>
        /// Selects which of the two segment 17 forward tenor lists OpenFromQuickWatch uses. It
        /// starts true and is flipped by the month menu item. A fresh quick-watch open sets it back
        /// to true unless the call came from that menu item.
        /// </summary>
        bool m_bIsMonthEnd = true;

        /// <summary>
        /// The static instance count goes up here and down in FormClosing. The symbol search
        /// subscription is made after InitializeComponent, because the panel object only exists
        /// once that method has run.
        /// </summary>
        public FrmForexQuote()
        {
            InitializeComponent();
            m_nInstanceCount++;
            // Records the starting size so the title toggle can restore it before any resize has
            // happened.
            m_objSavedWindowSize = Size;
            IsLink = true;
            m_objTickerPlantPanelSymblSearch.m_EventDataProcess += new FennoRel.CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objTickerPlantPanelSymblSearch_m_EventDataProcess);
            ShiftDropDownToThis(this);
        }

        /// <summary>
        /// Builds the child controls and wires their events. The controls are added as list, then
        /// filter panel, then label. WinForms docks the last-added control first, so the label sits
        /// at the top, the panel sits under it and the list fills the rest. The context menu is
        /// built here but only attached to the form in Load and SetAttributes. The WindowOption
        /// submenu is never added to the strip, so its Maximize, Restore, Minimize and Close
        /// handlers are reachable only if something else shows that item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmForexQuote));
            this.m_ListViewFOREXQuotes = new CListViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemmonthWiseMonthEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelFilter = new System.Windows.Forms.Panel();
            this.m_objTickerPlantPanelSymblSearch = new FennoRel.CTickerPlantPanelSymblSearch("FrmForexQuote");
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ListViewFOREXQuotes
            // 
            this.m_ListViewFOREXQuotes.AllowColumnReorder = true;
            this.m_ListViewFOREXQuotes.AllowDrop = true;
            this.m_ListViewFOREXQuotes.AllowReorder = true;
            this.m_ListViewFOREXQuotes.AllowRowReorder = true;
            this.m_ListViewFOREXQuotes.BackColor = System.Drawing.Color.Black;
            this.m_ListViewFOREXQuotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListViewFOREXQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewFOREXQuotes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewFOREXQuotes.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewFOREXQuotes.FullRowSelect = true;
            this.m_ListViewFOREXQuotes.GridLines = true;
            this.m_ListViewFOREXQuotes.Location = new System.Drawing.Point(0, 49);
            this.m_ListViewFOREXQuotes.MultiSelect = false;
            this.m_ListViewFOREXQuotes.Name = "m_ListViewFOREXQuotes";
            this.m_ListViewFOREXQuotes.Size = new System.Drawing.Size(507, 303);
            this.m_ListViewFOREXQuotes.SortedColumn = -1;
            this.m_ListViewFOREXQuotes.TabIndex = 0;
            this.m_ListViewFOREXQuotes.UseCompatibleStateImageBehavior = false;
            this.m_ListViewFOREXQuotes.View = System.Windows.Forms.View.Details;
            this.m_ListViewFOREXQuotes.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_ListViewFOREXQuotes_ColumnWidthChanged);
            this.m_ListViewFOREXQuotes.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.m_ListViewFOREXQuotes_DrawSubItem);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemmonthWiseMonthEnd});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(151, 92);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(102, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(102, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(102, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemmonthWiseMonthEnd
            // 
            this.m_ToolStripMenuItemmonthWiseMonthEnd.Name = "m_ToolStripMenuItemmonthWiseMonthEnd";
            this.m_ToolStripMenuItemmonthWiseMonthEnd.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemmonthWiseMonthEnd.Text = "Month Wise";
            this.m_ToolStripMenuItemmonthWiseMonthEnd.Click += new System.EventHandler(this.m_ToolStripMenuItemmonthWiseMonthEnd_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "WindowOption";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(507, 21);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelFilter
            // 
            this.m_PanelFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelFilter.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelFilter.Controls.Add(this.m_objTickerPlantPanelSymblSearch);
            this.m_PanelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelFilter.Location = new System.Drawing.Point(0, 21);
            this.m_PanelFilter.Name = "m_PanelFilter";
            this.m_PanelFilter.Size = new System.Drawing.Size(507, 28);
            this.m_PanelFilter.TabIndex = 40;
            // 
            // m_objTickerPlantPanelSymblSearch
            // 
            this.m_objTickerPlantPanelSymblSearch.LabelHeight_ParentForm = 0;
            this.m_objTickerPlantPanelSymblSearch.Location = new System.Drawing.Point(2, 0);
            this.m_objTickerPlantPanelSymblSearch.Name = "m_objTickerPlantPanelSymblSearch";
            this.m_objTickerPlantPanelSymblSearch.Size = new System.Drawing.Size(278, 22);
            this.m_objTickerPlantPanelSymblSearch.TabIndex = 16;
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(286, 0);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 23);
            this.m_ButtonLinkUnlink.TabIndex = 17;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // FrmForexQuote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 352);
            this.Controls.Add(this.m_ListViewFOREXQuotes);
            this.Controls.Add(this.m_PanelFilter);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmForexQuote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FOREX Quote";
            this.Load += new System.EventHandler(this.FrmFOREXQuote1_Load);
            this.Activated += new System.EventHandler(this.CFrmFOREXQuotes_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFOREXQuote1_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.CFrmFOREXQuotes_ResizeEnd);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// BcastDeleteRequestevent and m_eventLinked are null-checked before they are raised.
        /// OnUIPictureChangeEvent, MDIChildrenZOrderChangeEvent and DataNeededEvent are invoked
        /// directly. The owner must therefore subscribe to those three before the form is
        /// activated, closed or opened from quick watch, or a NullReferenceException follows.
        /// </summary>
        public event BcastDeleteRequest BcastDeleteRequestevent;
        public event UIPictureChange OnUIPictureChangeEvent;
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        public event DataNeeded DataNeededEvent;
        public event m_objCallSelectChart m_eventCallSelectChart;
        public event m_DelLinked m_eventLinked;
        public event m_DelUnlinked m_eventUnlinked;

        public event m_ProcessMktDepthOnSymbolSearch m_eventProcessMktDepthOnSymbolSearch;


        /// <summary>
        /// Shared by all instances of the form. It is incremented by the constructor and
        /// decremented by FormClosing, and it can also be overwritten through InstanceCount.
        /// </summary>
        static int m_nInstanceCount;
        int  m_nContractTypeInfo;
        /// <summary>
        /// Holds the result of the top-most message box shown when visual settings are applied to
        /// an empty grid.
        /// </summary>
        System.Windows.Forms.DialogResult m_objDialogResult;
        public static int InstanceCount
        {
            get
            {
                return m_nInstanceCount;
            }
            set
            {
                m_nInstanceCount = value;
            }
        }
        
		Color m_EvenRowColor;
		Color m_OddRowColor;
		Color m_ForeColor;
        Color m_ColumnHeaderForeColor;
        Color m_ColumnHeaderBackColor;
        int m_nSegmentId;
        int m_nInstrumentType;
		bool l_bResized;
        /// <summary>
        /// Set by the month menu item just before it calls OpenFromQuickWatch. This makes that call
        /// keep the newly chosen month mode instead of resetting it. OpenFromQuickWatch clears the
        /// flag again, but only when the hash held data.
        /// </summary>
        bool m_bIsCallFromThis;
        bool m_bIsSymblSrchPanelVisible;
        /// <summary>
        /// Current link state. Load and both link click handlers use it to choose the button image
        /// and tooltip, and to decide which link event to raise.
        /// </summary>
        bool m_bIsLinkForexQuote;
        string m_strUserID;
        /// <summary>
        /// Column profile for the grid. SetAttributes fills it from ReadColumnProfile when it is
        /// null, and the column width handler writes resized widths back into it.
        /// </summary>
        CColumnInfo m_objCColumnInfo;
        /// <summary>
        /// Colour for a rate that rose against the stored snapshot. The next field is the colour
        /// for a rate that fell. SetVisualSetting and the settings callback assign both.
        /// </summary>
        Color m_UpTickColor;
        Color m_DownTickColor;

        public bool IsSymblSrchPanelVisible
        {
            get
            {
                return m_bIsSymblSrchPanelVisible;
            }
            set
            {
                m_bIsSymblSrchPanelVisible = value;
            }
        }
        public bool IsLinkForexQuote
        {
            get
            {
                return m_bIsLinkForexQuote;
            }
            set
            {
                m_bIsLinkForexQuote = value;
            }
        }

		public Color EvenRow
		{
			get
			{
				return m_EvenRowColor;
			}
			set
			{
				m_EvenRowColor = value;
			}	
 		}
		public Color OddRow
		{
			get
			{
				return m_OddRowColor;
			}
			set
			{
				m_OddRowColor = value;
			}	

		}
		/// <summary>
		/// Hides Control.ForeColor. Any "this.ForeColor" inside this class therefore reads and
		/// writes m_ForeColor rather than the form's painted colour. That includes the assignment
		/// in InitializeComponent, which gives it its first value. It is the neutral colour for
		/// unchanged or zero rates and the grid foreground set in SetVisualSetting.
		/// </summary>
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				m_ForeColor = value;
			}	
		}
        public string KeyInfo
        {
            get
            {
                return m_strKeyInfo;
            }
            set
            {
                m_strKeyInfo = value;
            }
        }

        public int ContractTypeInfo
        {
            get
            {
                return m_nContractTypeInfo;
            }
            set
            {
                m_nContractTypeInfo = value;
            }
        }

        /// <summary>
        /// Standard disposal. The components container owns the context menu created in
        /// InitializeComponent, so disposing it releases the menu as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads and writes the base-class title flag, which the Title menu handlers and
        /// SetAttributes keep in step with the menu check state.
        /// </summary>
        public bool IsTitleBarVisible
        {
            get
            {
                return m_bIsTitileVisible;
            }
            set
            {
                m_bIsTitileVisible = value;
            }
        }

        public Color ColumnHeaderForeColor
        {
            get
            {
                return m_ColumnHeaderForeColor;
            }
            set 
            {
                m_ColumnHeaderForeColor = value;
            }
        }
        public Color ColumnHeaderBackColor
        {
            get
            {
                return m_ColumnHeaderBackColor;
            }
            set
            {
                m_ColumnHeaderBackColor = value;
            }
        }

        public CColumnInfo ColumnInfo
        {
            get
            {
                return m_objCColumnInfo;
            }
            set
            {
                m_objCColumnInfo = value;
            }
        }


        /// <summary>
        /// Returns the same fixed name as GetFOREXQuoteString and the form's Name property.
        /// </summary>
        public string GetWindowName()
        {
            return "FrmForexQuote";
        }

        public System.Drawing.Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public System.Windows.Forms.FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        public static string GetFOREXQuoteString()
        {
            string strValue = "FrmForexQuote";
            return strValue;
        }

        /// <summary>
        /// Runs once when the form is first shown. If no workspace load is in progress,
        /// SetAttributes applies the column and visual profile. If a workspace load left the window
        /// maximised, the restore target is set to the default size and location instead. The link
        /// button then reflects m_bIsLinkForexQuote, and a linked form announces itself through
        /// m_eventLinked. CheckWorkSpaceLoad is reset last, so the workspace branch is taken only
        /// for this load.
        /// </summary>
        private void FrmFOREXQuote1_Load(object sender, EventArgs e)
        {
            m_ListViewFOREXQuotes.GridLines = false;
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            m_objSavedWindowSize = Size;
            // With no market data yet and the title turned on, the title asks the user to pick an
            // instrument instead of showing an empty symbol.
            if ((m_objMarketPictureHash.Count == 0) && (m_ToolStripMenuItemTitle.Checked))
            {
                this.Text = "FOREX Quote : Please Select a Scrip from QuickWatch";
            }

            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else if (m_bMaximize)
            {
                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;
            }

            if (m_bIsLinkForexQuote)
            {
                this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");

                if (m_eventLinked != null)
                {
                    m_eventLinked(this);
                }
            }
            else
            {
                this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
            }
            CheckWorkSpaceLoad = false;
        }
        
        /// <summary>
        /// Adds four fixed columns directly, with widths 100, 60, 60 and 70. Any exception is
        /// swallowed, so a failure leaves whatever columns were added before it.
        /// </summary>
        private void InitializelistViewControl()
        {

            try
            {
                //Adding ColumnHeader for ListView
                m_ListViewFOREXQuotes.Columns.Add("Descr.", 100);
                m_ListViewFOREXQuotes.Columns.Add("Bid", 60);
                m_ListViewFOREXQuotes.Columns.Add("Ask", 60);
                m_ListViewFOREXQuotes.Columns.Add(TERMINAL_COLUMN_NAME_SOURCE, 70);

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Lowers the shared instance count and releases data only when some is loaded, so closing
        /// an empty window sends no delete request. The z-order event is raised unconditionally at
        /// the end.
        /// </summary>
        public void FrmFOREXQuote1_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_nInstanceCount--;
            if (m_objMarketPictureHash.Count > 0)
            {
                DeInitializeFOREXQuote();
                m_ListViewFOREXQuotes.Clear();
            }
            this.MDIChildrenZOrderChangeEvent(this);
        }
        /// <summary>
        /// Copies the hash keys into a string array before the hash is cleared. The delete request
        /// needs the full key list, and clearing first would send an empty array. An empty hash
        /// still produces a zero-length array if a subscriber exists. The cached display strings
        /// are blanked through Clear, but the list rows are left for the caller to remove.
        /// </summary>
        private void DeInitializeFOREXQuote()
        {
            int nValue = m_objMarketPictureHash.Count;
            string[] strKeyArray = new string[nValue];

            ArrayList colValues = new ArrayList();
            colValues.AddRange(m_objMarketPictureHash.Keys);
            colValues.CopyTo(strKeyArray);


            m_strPrevKeyInfo = "";
            if (BcastDeleteRequestevent != null)
            { BcastDeleteRequestevent(strKeyArray, 1); }

            l_bResized = false;

            // Clear market watch Hash.
            m_objMarketPictureHash.Clear();

            Clear();
        }
        /// <summary>
        /// Public entry point for the teardown in DeInitializeFOREXQuote.
        /// </summary>
        public void FOREXQuoteDeInitialize()
        {
            DeInitializeFOREXQuote();
        }

        /// <summary>
        /// Applies the stored profile. It builds the four default columns if no profile was
        /// supplied, then rebuilds the grid columns, which also drops any rows. It copies the base
        /// title and float flags into the menu checks, which fires their CheckedChanged handlers
        /// when the value changes. Workspace visual settings win when VisualSettings is set.
        /// Otherwise the settings are read by form name and kept as the workspace copy.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = "Forex Quotes";

            if (m_objCColumnInfo == null)
            {
                m_objCColumnInfo = new CColumnInfo();
                ReadColumnProfile(ref m_objCColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objCColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            //---------- Read VisualSettings from profile -------------
            if (VisualSettings != null)
            {
                CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettings);
            }
            else
            {
				m_objVisualSetting = new CVisualSettingStructure();

                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                // This is set to update the setting for floating window from workspace manager
                this.m_objVisualSettingWorkSpace = m_objVisualSetting;

                SetVisualSetting(m_objVisualSetting);
            }
            //--------------- Label Vasility changes ------------------
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible; 
        }
   
		/// <summary>
		/// Both arguments are ignored. Any call simply tears down the current data and raises the
		/// delete request.
		/// </summary>
		public void DataNeededForFOREXQuote(string f_strKey, Object f_objDataInfo)
		{
            DeInitializeFOREXQuote();
		}

		/// <summary>
		/// Blanks the cached display strings. Colours and the key fields are left as they are.
		/// </summary>
		private void Clear()
		{
			m_strExchange			= ""; 
			m_strSymbol					= ""; 
			m_strCmdtyBuyPrice			= "";
			m_strEqBidQty				= "";
			m_strCmdtyBuyQty			= "";
			m_strCmdtySellPrice			= "";
			m_strEqAskQty				= "";
			m_strCmdtySellQty			= "";
            m_strCmdtyLTP               = "";
		}

        /// <summary>
        /// Routes one feed message to a row by segment, instrument type and message code. Only
        /// touchline detail messages in segments 12 and 17, with the seven instrument types below,
        /// are handled; everything else returns 0 untouched. Each branch casts the message, builds
        /// its row key and returns -1 after logging a warning if the key cannot be built. With an
        /// online flag of 1, only keys already present as rows are updated, so live ticks for
        /// instruments this window did not request are dropped. Any other flag value inserts or
        /// updates the row.
        /// </summary>
        public Int16 ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            int nSegmentId              = f_objGeneralMessage.GetSegmentId();
            int nInstType               = f_objGeneralMessage.GetInstrumentType();
            int nMsgCode                = f_objGeneralMessage.GetMsgCode();
            CMarketWatchDataInfo objTickerPlantMarketWatchData;
            TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline objTouchline;
            string strKey                                   = "";
            CMarketWatchDataInfo objTickerPlantMarketWatchDataIntlSpot;
            TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline objTouchlineIntlSpot;
            string strKeyIntlSpot                           = "";
            CMarketWatchDataInfo objTickerPlantMarketWatchDataCompFwd;
            TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTouchlineCompFwd;
            string strKeyCompFwd                            = "";
            CMarketWatchDataInfo objTickerPlantMarketWatchDataCompSpot;
            TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTouchlineCompSpot;
            string strKeyCompSpot                           = "";
            CMarketWatchDataInfo objTickerPlantMarketWatchDataCCCompSpot;
            TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTouchlineCCCompSpot;
            string strKeyCCCompSpot                         = "";
            CMarketWatchDataInfo objTickerPlantMarketWatchDataMocompFrn;
            TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTouchlineMocompFrn;
            string strKeyMocompFrn                          = "";
            CMarketWatchDataInfo objTickerPlantMarketWatchDataMocompFor;
            TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline objTouchlineMocompFor;
            string strKeyMocompFor                          = "";

            switch (nSegmentId)
            {

                case 12: //Intl FOREX

                    switch (nInstType)
                    {
                        case TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.m_nINTL_FOREXFW_EVENT_INSTRUMENT_TYPE:
                            {
                                switch (nMsgCode)
                                {
                                    case TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL:
                                    {
                                            objTickerPlantMarketWatchData = new CMarketWatchDataInfo();
                                            // The cast assumes the message object is the touchline
                                            // type for this segment. A message of another type
                                            // raises InvalidCastException, which nothing in this
                                            // method catches.
                                            objTouchline = (TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;
                                            strKey = "";
                                            if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateKey(objTouchline.m_objTickerPlantMsgHeader.m_nSegmentId, objTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType, objTouchline.m_nFTCode, objTouchline.m_btExchangeSymbol, ref strKey))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FOREX_QUOTE, "ProcessMessage()", "CINTL_FOREXFwdTouchlineDetail.CreateKey() Failed.",(Int16)TickerPlant_Common.EnumErrorLevel.WARNING);
                                            return -1;
                                            }

                                            // An online update is applied only when a row for this
                                            // key already exists in the grid.
                                            if (1 == f_nOnlineFlag)
                                            {
                                                if (m_ListViewFOREXQuotes.Items.IndexOfKey(strKey) > -1)
                                                {
                                                    objTickerPlantMarketWatchData.CopyFrom(objTouchline);
                                                    AddInMarketWatchListView(objTickerPlantMarketWatchData, strKey, f_nOnlineFlag);
                                                }
                                            }
                                            else
                                            {
                                                objTickerPlantMarketWatchData.CopyFrom(objTouchline);
                                                AddInMarketWatchListView(objTickerPlantMarketWatchData, strKey, f_nOnlineFlag);
                                            }
                                    }
                                    break;
                                }
                            }
                        break;

                        case TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.m_nINTL_FOREXSPOT_EVENT_INSTRUMENT_TYPE:
                            {
                                switch (nMsgCode)
                                {
                                    case TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL:
                                    {
                                            objTickerPlantMarketWatchDataIntlSpot = new CMarketWatchDataInfo();
                                            objTouchlineIntlSpot = (TickerPlant_INTL_FOREX.CTickerPlantIntlFOREXTouchline)f_objGeneralMessage;
                                            strKeyIntlSpot = "";
                                            if (-1 == TickerPlant_INTL_FOREX.CINTL_FOREXSpotTouchlineDetail.CreateKey(objTouchlineIntlSpot.m_objTickerPlantMsgHeader.m_nSegmentId, objTouchlineIntlSpot.m_objTickerPlantMsgHeader.m_nInstrumentType, objTouchlineIntlSpot.m_nFTCode, objTouchlineIntlSpot.m_btExchangeSymbol, ref strKeyIntlSpot))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FOREX_QUOTE, "ProcessMessage()", "CINTL_FOREXSpotTouchlineDetail.CreateKey() Failed.", (Int16)TickerPlant_Common.EnumErrorLevel.WARNING);
                                            return -1;
                                            }
                                            if (1 == f_nOnlineFlag)
                                            {
                                                if (m_ListViewFOREXQuotes.Items.IndexOfKey(strKeyIntlSpot) > -1)
                                                {
                                                    objTickerPlantMarketWatchDataIntlSpot.CopyFrom(objTouchlineIntlSpot);
                                                    AddInMarketWatchListView(objTickerPlantMarketWatchDataIntlSpot, strKeyIntlSpot, f_nOnlineFlag);
                                                }
                                            }
                                            else
                                            {
                                                objTickerPlantMarketWatchDataIntlSpot.CopyFrom(objTouchlineIntlSpot);
                                                AddInMarketWatchListView(objTickerPlantMarketWatchDataIntlSpot, strKeyIntlSpot, f_nOnlineFlag);
                                            }
                                    }
                                    break;
                                }
                            }
                        break;
                    }
                break;

              case 17: //TP Contributors

                    switch (nInstType)
                    {
                        case TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE:
                            {
                                switch (nMsgCode)
                                {
                                    case TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL:
                                    {
                                            objTickerPlantMarketWatchDataCompFwd = new CMarketWatchDataInfo();
                                            objTouchlineCompFwd = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                            strKeyCompFwd = "";
                                            
                                            // Contributor messages take their segment and
                                            // instrument type from a different header field and
                                            // build the key from the composite symbol rather than
                                            // the exchange symbol.
                                            if (-1 == TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(objTouchlineCompFwd.m_objLorvaDexMsgHeader.m_nSegmentId, objTouchlineCompFwd.m_objLorvaDexMsgHeader.m_nInstrumentType, objTouchlineCompFwd.m_nFTCode, objTouchlineCompFwd.m_btCompositeSymbol, ref strKeyCompFwd))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FOREX_QUOTE, "ProcessMessage()", "CTPContributorFWDTouchlineDetail.CreateKey() Failed.", (Int16)TickerPlant_Common.EnumErrorLevel.WARNING);
                                                return -1;
                                            }


                                            if (1 == f_nOnlineFlag)
                                            {
                                                if (m_ListViewFOREXQuotes.Items.IndexOfKey(strKeyCompFwd) > -1)
                                                {
                                                    objTickerPlantMarketWatchDataCompFwd.CopyFrom(objTouchlineCompFwd);
                                                    AddInMarketWatchListView(objTickerPlantMarketWatchDataCompFwd, strKeyCompFwd, f_nOnlineFlag);
                                                }
                                            }
                                            else
                                            {
                                                objTickerPlantMarketWatchDataCompFwd.CopyFrom(objTouchlineCompFwd);
                                                AddInMarketWatchListView(objTickerPlantMarketWatchDataCompFwd, strKeyCompFwd, f_nOnlineFlag);
                                            }
                                    }
                                    break;
                                }
                            }
                        break;
                        case TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE:
                            {
                                switch (nMsgCode)
                                {
                                    case TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL:
                                    {
                                            objTickerPlantMarketWatchDataCompSpot = new CMarketWatchDataInfo();
                                            objTouchlineCompSpot = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                            strKeyCompSpot = "";
                                    
                                             if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(objTouchlineCompSpot.m_objLorvaDexMsgHeader.m_nSegmentId, objTouchlineCompSpot.m_objLorvaDexMsgHeader.m_nInstrumentType, objTouchlineCompSpot.m_nFTCode, objTouchlineCompSpot.m_btCompositeSymbol, ref strKeyCompSpot))
                                             {
                                                 TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FOREX_QUOTE, "ProcessMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() Failed.", (Int16)TickerPlant_Common.EnumErrorLevel.WARNING);
                                                 return -1;
                                             }
                                            
                                             
                                            if (1 == f_nOnlineFlag)
                                            {
                                                if (m_ListViewFOREXQuotes.Items.IndexOfKey(strKeyCompSpot) > -1)
                                                {
                                                    objTickerPlantMarketWatchDataCompSpot.CopyFrom(objTouchlineCompSpot);
                                                    AddInMarketWatchListView(objTickerPlantMarketWatchDataCompSpot, strKeyCompSpot, f_nOnlineFlag);
                                                }
                                            }
                                            else
                                            {
                                                objTickerPlantMarketWatchDataCompSpot.CopyFrom(objTouchlineCompSpot);
                                                AddInMarketWatchListView(objTickerPlantMarketWatchDataCompSpot, strKeyCompSpot, f_nOnlineFlag);
                                            }
                                    }
                                    break;
                                }
                            }
                        break;
                        case TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE:
                            {
                                switch (nMsgCode)
                                {
                                    case TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL:
                                    {
                                            objTickerPlantMarketWatchDataCCCompSpot = new CMarketWatchDataInfo();
                                            objTouchlineCCCompSpot = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                            strKeyCCCompSpot = "";
                                    
                                              if (-1 == TickerPlant_TPContributors.CTPContributorSpotTouchlineDetail.CreateKey(objTouchlineCCCompSpot.m_objLorvaDexMsgHeader.m_nSegmentId, objTouchlineCCCompSpot.m_objLorvaDexMsgHeader.m_nInstrumentType, objTouchlineCCCompSpot.m_nFTCode, objTouchlineCCCompSpot.m_btCompositeSymbol, ref strKeyCCCompSpot))
                                              {
                                                  TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FOREX_QUOTE, "ProcessMessage()", "CTPContributorSpotTouchlineDetail.CreateKey() Failed.", (Int16)TickerPlant_Common.EnumErrorLevel.WARNING);
                                                  return -1;
                                              }
                                            
                                            
                                            if (1 == f_nOnlineFlag)
                                            {
                                                if (m_ListViewFOREXQuotes.Items.IndexOfKey(strKeyCCCompSpot) > -1)
                                                {
                                                    objTickerPlantMarketWatchDataCCCompSpot.CopyFrom(objTouchlineCCCompSpot);
                                                    AddInMarketWatchListView(objTickerPlantMarketWatchDataCCCompSpot, strKeyCCCompSpot, f_nOnlineFlag);
                                                }
                                            }
                                            else
                                            {
                                                objTickerPlantMarketWatchDataCCCompSpot.CopyFrom(objTouchlineCCCompSpot);
                                                AddInMarketWatchListView(objTickerPlantMarketWatchDataCCCompSpot, strKeyCCCompSpot, f_nOnlineFlag);
                                            }
                                    }
                                    break;
                                }
                            }
                            break;
                        case TickerPlant_TPContributors.CTPContributorFOREXMIOISTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE:
                            {
                                switch (nMsgCode)
                                {
                                    case TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL:
                                        {
                                            objTickerPlantMarketWatchDataMocompFrn = new CMarketWatchDataInfo();
                                            objTouchlineMocompFrn = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                            strKeyMocompFrn = "";

                                            if (-1 == TickerPlant_TPContributors.CTPContributorFOREXMIOISTouchlineDetail.CreateKey(objTouchlineMocompFrn.m_objLorvaDexMsgHeader.m_nSegmentId, objTouchlineMocompFrn.m_objLorvaDexMsgHeader.m_nInstrumentType, objTouchlineMocompFrn.m_nFTCode, objTouchlineMocompFrn.m_btCompositeSymbol, ref strKeyMocompFrn))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FOREX_QUOTE, "ProcessMessage()", "CTPContributorFOREXMIOISTouchlineDetail.CreateKey() Failed.", (Int16)TickerPlant_Common.EnumErrorLevel.WARNING);
                                                return -1;
                                            }
                                            
                                            if (1 == f_nOnlineFlag)
                                            {
                                                if (m_ListViewFOREXQuotes.Items.IndexOfKey(strKeyMocompFrn) > -1)
                                                {
                                                    objTickerPlantMarketWatchDataMocompFrn.CopyFrom(objTouchlineMocompFrn);
                                                    // to preserve Symbol info(displayed in market watch instead of the 16 char symbol)
                                                    objTickerPlantMarketWatchDataMocompFrn.m_btSymbolInfo = ((CMarketWatchDataInfo)m_objMarketPictureHash[strKeyMocompFrn]).m_btSymbolInfo;
                                                    AddInMarketWatchListView(objTickerPlantMarketWatchDataMocompFrn, strKeyMocompFrn, f_nOnlineFlag);
                                                }
                                            }
                                            else
                                            {
                                                objTickerPlantMarketWatchDataMocompFrn.CopyFrom(objTouchlineMocompFrn);
                                                AddInMarketWatchListView(objTickerPlantMarketWatchDataMocompFrn, strKeyMocompFrn, f_nOnlineFlag);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;
                        case TickerPlant_TPContributors.CTPContributorFOREXMIFORTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE:
                            {
                                switch (nMsgCode)
                                {
                                    case TickerPlant_Common.CMessageCodes.MSG_CODE_TOUCHLINE_DETAIL:
                                        {
                                            objTickerPlantMarketWatchDataMocompFor = new CMarketWatchDataInfo();
                                            objTouchlineMocompFor = (TickerPlant_TPContributors.CLorvaDexTPContributorsFOREXTouchline)f_objGeneralMessage;
                                            strKeyMocompFor = "";
                                            if (-1 == TickerPlant_TPContributors.CTPContributorFOREXMIFORTouchlineDetail.CreateKey(objTouchlineMocompFor.m_objLorvaDexMsgHeader.m_nSegmentId, objTouchlineMocompFor.m_objLorvaDexMsgHeader.m_nInstrumentType, objTouchlineMocompFor.m_nFTCode, objTouchlineMocompFor.m_btCompositeSymbol, ref strKeyMocompFor))
                                            {
                                                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FOREX_QUOTE, "ProcessMessage()", "CTPContributorFOREXMIFORTouchlineDetail.CreateKey() Failed.", (Int16)TickerPlant_Common.EnumErrorLevel.WARNING);
                                                return -1;
                                            }
                                           

                                            if (1 == f_nOnlineFlag)
                                            {
                                                if (m_ListViewFOREXQuotes.Items.IndexOfKey(strKeyMocompFor) > -1)
                                                {
                                                    objTickerPlantMarketWatchDataMocompFor.CopyFrom(objTouchlineMocompFor);
                                                    // to preserve Symbol info(displayed in market watch instead of the 16 char symbol)
                                                    objTickerPlantMarketWatchDataMocompFor.m_btSymbolInfo = ((CMarketWatchDataInfo)m_objMarketPictureHash[strKeyMocompFor]).m_btSymbolInfo;
                                                    AddInMarketWatchListView(objTickerPlantMarketWatchDataMocompFor, strKeyMocompFor, f_nOnlineFlag);
                                                }
                                            }
                                            else
                                            {
                                                objTickerPlantMarketWatchDataMocompFor.CopyFrom(objTouchlineMocompFor);
                                                AddInMarketWatchListView(objTickerPlantMarketWatchDataMocompFor, strKeyMocompFor, f_nOnlineFlag);
                                            }
                                        }
                                        break;
                                }
                            }
                            break;


                    }
                break;


            }

            // Unhandled segments, instrument types or message codes fall through to here and count
            // as success.
            return 0;
        }
        /// <summary>
        /// Writes one snapshot into its grid row and then stores it. A missing row is created with
        /// the symbol text and four empty sub-items, giving five cells that match the Descr., Bid,
        /// Ask and Source columns. The close, bid and ask rates are each scaled and formatted, then
        /// coloured by comparing raw rates with the previous snapshot from the hash. The hash is
        /// updated last, so the next call compares against this one. Any exception is swallowed and
        /// 0 is returned, so callers cannot tell failure from success.
        /// </summary>
        private Int16 AddInMarketWatchListView(CMarketWatchDataInfo f_objTickerPlantMarketWatchData, string f_strKeyInfo, Int16 f_nOnlineData)
        {
            try
            {
                int nSegmentId = -1;
                TickerPlant_Common.CCommonFunctions.GetStringForSegment(f_objTickerPlantMarketWatchData.m_objLorvaDexMsgHeader.m_nSegmentId);

                int nColumnCount = m_ListViewFOREXQuotes.GetNoOfColoumns();


                // This variable holds the row index returned by IndexOfKey despite its name; -1
                // means no row has this key yet.
                nSegmentId = m_ListViewFOREXQuotes.Items.IndexOfKey(f_strKeyInfo);
                int nContractType = f_objTickerPlantMarketWatchData.m_nContractType;
                string strSymboldisplay = "";

                if (nSegmentId < 0)
                {

                    strSymboldisplay = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo);
              
                    
                    m_ListViewFOREXQuotes.Items.Add(f_strKeyInfo.ToString(), "", "");
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo.ToString()].SubItems.Add("");
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo.ToString()].SubItems.Add("");
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo.ToString()].SubItems.Add("");
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo.ToString()].SubItems.Add("");
                    // A new row's Tag starts as the integer 1. The contract type merging further
                    // down appends to this value.
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo.ToString()].Tag = 1;
                    // Only the row for the master key drives the window title and m_strSymbol, and
                    // only when that row is first created.
                    if (m_strKeyInfo == f_strKeyInfo)
                    {
                        if (IsTitleVisible)
                        {
                            this.Text =   "FOREX QUOTE : " + strSymboldisplay;
                        }
                        m_strSymbol = strSymboldisplay;
                    }
                }

                nSegmentId = m_ListViewFOREXQuotes.Items.IndexOfKey(f_strKeyInfo);
                // Read before the hash is overwritten at the end. It is null for the first
                // snapshot of a key, which makes every rate take the neutral colour.
                CMarketWatchDataInfo objPrevPrice                    = (CMarketWatchDataInfo)m_objMarketPictureHash[f_strKeyInfo];

                double dNLTPrice                                     = 0.0d;
                string strNLTPrice                                   = "";

                // When a price multiplier is set, a non-zero raw rate is multiplied, rounded to
                // four places and formatted. For example, 836250 times 0.0001 gives "83.6250". A
                // zero raw rate leaves the string empty. With no multiplier, the raw rate is
                // formatted as is, so zero becomes "0.0000".
                if (f_objTickerPlantMarketWatchData.m_nPriceMultiplier != 0.0d)
                {
                    if (f_objTickerPlantMarketWatchData.m_nCloseRate != 0)
                    {
                        dNLTPrice = Math.Round(f_objTickerPlantMarketWatchData.m_nCloseRate * f_objTickerPlantMarketWatchData.m_nPriceMultiplier, 4);
                        strNLTPrice = dNLTPrice.ToString("0.0000").Trim();
                    }
                }
                else
                {
                    dNLTPrice = f_objTickerPlantMarketWatchData.m_nCloseRate;
                    strNLTPrice = dNLTPrice.ToString("0.0000").Trim();
                }

                // The close rate follows the same rule as bid and ask. No usable previous value or
                // an unchanged value gives the neutral colour, a higher value gives the up colour
                // and a lower value gives the down colour. The result goes into m_strCmdtyLTP and
                // m_ColorCmdtyLTP.
                if (null == objPrevPrice || 0 == objPrevPrice.m_nCloseRate)
                {
                    if (dNLTPrice == 0)
                    {
                        m_strCmdtyLTP = "";
                        m_ColorCmdtyLTP = ForeColor;
                    }
                    else
                    {
                        m_strCmdtyLTP = strNLTPrice;
                        m_ColorCmdtyLTP = ForeColor;
                    }
                }
                else if (objPrevPrice.m_nCloseRate == f_objTickerPlantMarketWatchData.m_nCloseRate)
                {
                    m_ColorCmdtyLTP = ForeColor;
                }
                else if (objPrevPrice.m_nCloseRate < f_objTickerPlantMarketWatchData.m_nCloseRate)
                {
                    if (dNLTPrice != 0)
                    {
                        m_strCmdtyLTP = strNLTPrice;
                        m_ColorCmdtyLTP = m_UpTickColor;
                    }
                    else
                    {
                        m_strCmdtyLTP = "";
                        m_ColorCmdtySellQty = ForeColor;
                    }
                }
                else
                {
                    if (dNLTPrice != 0)
                    {
                        m_strCmdtyLTP = strNLTPrice;
                        m_ColorCmdtyLTP = m_DownTickColor;
                    }
                    else
                    {
                        m_strCmdtyLTP = "";
                        m_ColorCmdtyLTP = ForeColor;
                    }
                }
                //--------------- For Cmdty Buy Price -------------
                double dBuyRate     = 0.0d;
                string strBuyRate   = "";

                if (f_objTickerPlantMarketWatchData.m_nPriceMultiplier != 0.0d)
                {
                    if (f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nBuyRate != 0)
                    {
                        dBuyRate = Math.Round(f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nBuyRate * f_objTickerPlantMarketWatchData.m_nPriceMultiplier, 4);
                        strBuyRate = dBuyRate.ToString("0.0000").Trim();
                    }
                }
                else
                {
                    dBuyRate = f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nBuyRate;
                    strBuyRate = dBuyRate.ToString("0.0000").Trim();
                }

                //**************************** Cmdty BuyPrice *******************
                if (null == objPrevPrice || 0 == objPrevPrice.m_objBestBuySell[0].m_nBuyRate)
                {
                    if (dBuyRate == 0)
                    {
                        m_strCmdtyBuyPrice      = "";
                        m_ColorCmdtyBuyPrice    = ForeColor;
                    }
                    else
                    {
                        m_strCmdtyBuyPrice      = strBuyRate;
                        m_ColorCmdtyBuyPrice    = ForeColor;
                    }
                }
                else if (objPrevPrice.m_objBestBuySell[0].m_nBuyRate == f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nBuyRate)
                {
                    m_strCmdtyBuyPrice      = strBuyRate;
                    m_ColorCmdtyBuyPrice    = ForeColor;
                }
                else if (objPrevPrice.m_objBestBuySell[0].m_nBuyRate < f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nBuyRate)
                {
                    if (dBuyRate != 0)
                    {
                        m_strCmdtyBuyPrice      = strBuyRate;
                        m_ColorCmdtyBuyPrice    = m_UpTickColor;
                    }
                    else
                    {
                        m_strCmdtyBuyPrice      = strBuyRate;
                        m_ColorCmdtyBuyPrice    = ForeColor;
                    }
                }
                else
                {
                    if (dBuyRate != 0)
                    {
                        m_strCmdtyBuyPrice      = strBuyRate;
                        m_ColorCmdtyBuyPrice    = m_DownTickColor;
                    }
                    else
                    {
                        m_strCmdtyBuyPrice      = strBuyRate;
                        m_ColorCmdtyBuyPrice    = ForeColor;
                    }
                }


               
                double dSellRate    = 0.0d;
                string strSellRate  = "";
                //-----------Calculate Catered Price ------------
                if (f_objTickerPlantMarketWatchData.m_nPriceMultiplier != 0.0d)
                {
                    if (f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nSellRate != 0)
                    {
                        dSellRate = Math.Round(f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nSellRate * f_objTickerPlantMarketWatchData.m_nPriceMultiplier, 4);
                        strSellRate = dSellRate.ToString("0.0000").Trim();
                    }
                }
                else
                {
                    dSellRate = f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nSellRate;
                    strSellRate = dSellRate.ToString("0.0000").Trim();
                }

                //***************** For Cmdty Sell Rate *******
                if (null == objPrevPrice || 0 == objPrevPrice.m_objBestBuySell[0].m_nSellRate)
                {
                    if (dSellRate == 0)
                    {
                        m_strCmdtySellPrice   = ""; 
                        m_ColorCmdtySellPrice = ForeColor;
                    }
                    else
                    {
                        m_strCmdtySellPrice   = strSellRate;
                        m_ColorCmdtySellPrice = ForeColor;
                    }
                }
                else if (objPrevPrice.m_objBestBuySell[0].m_nSellRate == f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nSellRate)
                {
                    m_ColorCmdtySellPrice = ForeColor;
                }
                else if (objPrevPrice.m_objBestBuySell[0].m_nSellRate < f_objTickerPlantMarketWatchData.m_objBestBuySell[0].m_nSellRate)
                {
                    if (dSellRate != 0)
                    {
                        m_strCmdtySellPrice = strSellRate;
                        m_ColorCmdtySellPrice = m_UpTickColor;
                    }
                    else
                    {
                        m_strCmdtySellPrice   = "";
                        m_ColorCmdtySellPrice = ForeColor;
                    }
                }
                else
                {
                    if (dSellRate != 0)
                    {
                        if (m_nSegmentId == 3 || (m_nSegmentId == 4 && m_nInstrumentType == 1))
                        {
                            m_strCmdtySellPrice = strSellRate;
                            m_ColorCmdtySellPrice = m_DownTickColor;
                        }
                        else
                        {
                            m_strCmdtySellPrice = strSellRate;
                            m_ColorCmdtySellPrice = m_DownTickColor;
                        }
                    }
                    else
                    {
                        if (m_nSegmentId == 3 || (m_nSegmentId == 4 && m_nInstrumentType == 1))
                        {
                            m_strCmdtySellPrice = "";
                            m_ColorCmdtySellPrice = ForeColor;
                        }
                        else
                        {
                            m_strCmdtySellPrice = "";
                            m_ColorCmdtySellPrice = ForeColor;
                        }
                    }
                }
            

                // Turns the "0.0000" produced by the unscaled zero-rate path into a blank cell, so
                // a zero bid or ask shows as empty rather than as zero.
                if (strBuyRate == "0.0000")
                {
                    strBuyRate = "";
                }
                if (strSellRate == "0.0000")
                {
                    strSellRate = "";
                }
                // WinForms applies per-cell ForeColor only when this is false. Without it, the
                // row's item style would override the tick colours set below.
                m_ListViewFOREXQuotes.Items[f_strKeyInfo].UseItemStyleForSubItems = false;

                // The description cell is overwritten only by a non-empty symbol, so updates
                // without a symbol keep the text shown earlier.
                if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo).ToString() != "")
                {
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo].Text                  = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btSymbolInfo).ToString();
                }
                //--------------- For Cmdty Bid Price -------------
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo].SubItems[1].ForeColor = m_ColorCmdtyBuyPrice;
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo].SubItems[1].Text      = strBuyRate;


                //--------------- For Cmdty Ask Price -------------
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo].SubItems[2].ForeColor = m_ColorCmdtySellPrice;
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo].SubItems[2].Text      = strSellRate;

                // Sub-item 3 is the Source column, and it too is changed only when the message
                // carries a non-empty short source.
                if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btShortSource).ToString() != "")
                {
                    m_ListViewFOREXQuotes.Items[f_strKeyInfo].SubItems[3].Text      = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantMarketWatchData.m_btShortSource).ToString();
                }



                // Contract type merging only happens on the second and later snapshots for a key,
                // because the first snapshot is added to the hash without touching the Tag.
                // Example: a Tag of 1 with contract type 2 becomes "1:2". A later contract type 1
                // then replaces it with "<message type>:1", and once the value after the colon is
                // 1 it is not changed again.
                if (m_objMarketPictureHash.Contains(f_strKeyInfo))
                {
                    if (nContractType > 0)
                    {
                        if (!m_ListViewFOREXQuotes.Items[f_strKeyInfo].Tag.ToString().Contains(':'.ToString()))
                        {
                            m_ListViewFOREXQuotes.Items[f_strKeyInfo].Tag = m_ListViewFOREXQuotes.Items[f_strKeyInfo].Tag + ':'.ToString() + nContractType.ToString();
                        }
                        else
                        {

                            int nNormalPriority = Convert.ToInt32(m_ListViewFOREXQuotes.Items[f_strKeyInfo].Tag.ToString().Split(':')[1]);
                            if (nNormalPriority == 2)
                            {
                                if (nContractType == 1)
                                {
                                    m_ListViewFOREXQuotes.Items[f_strKeyInfo].Tag = f_objTickerPlantMarketWatchData.m_nMsgType.ToString() + ':'.ToString() + nContractType.ToString();
                                }
                            }
                        }
                    }

                    // Storing the new snapshot makes it the baseline for the next tick comparison
                    // of this key.
                    m_objMarketPictureHash[f_strKeyInfo] = f_objTickerPlantMarketWatchData;
                }
                else
                {
                    m_objMarketPictureHash.Add(f_strKeyInfo, f_objTickerPlantMarketWatchData);

                }

                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Fills positions 0 to 3 of the profile with Descr., Bid, Ask and Source. It records each
        /// position in m_objColumnPos and sets widths of 150, 80, 80 and 80, then sets the selected
        /// column count to 4. The profile's attribute array must hold at least four entries.
        /// </summary>
        Int16 ReadColumnProfile(ref CColumnInfo f_objColumnInfo)
        {
            int nColumnCounter = 0;            


            //Description
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("Descr.");
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1680;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Descr.");
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = HorizontalAlignment.Left;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_DESC = nColumnCounter;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 150;
            nColumnCounter = nColumnCounter + 1;

           // Bid
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("Bid");
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1678;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Bid");
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = HorizontalAlignment.Right;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_BID = nColumnCounter;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
            nColumnCounter = nColumnCounter + 1;

           // Ask
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes("Ask");
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1679;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes("Ask");
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = HorizontalAlignment.Right;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_ASK = nColumnCounter;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
            nColumnCounter = nColumnCounter + 1;

           // Source
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SOURCE);
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nColoumnId = 1681;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SOURCE);
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment = HorizontalAlignment.Left;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NAME_SOURCE = nColumnCounter;
            f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth = 80;
            nColumnCounter = nColumnCounter + 1;

            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nColumnCounter;

            return 0;
        }

        /// <summary>
        /// ListView.Clear removes both columns and items, so rebuilding the columns here also
        /// empties the grid.
        /// </summary>
        void UpdateColumnProfileInGridView(CColumnInfo f_objColumnInfo)
        {
            this.m_ListViewFOREXQuotes.Clear();
            m_ListViewFOREXQuotes.AddColumns(f_objColumnInfo, this.GetType().Name);
        }

        /// <summary>
        /// Returns false when the key set is empty, without looking the key up.
        /// </summary>
        public bool IsKeyExist(string f_strKey)
        {
            if (m_objTouchlineHash.Count > 0)
            {
                if (m_objTouchlineHash.ContainsKey(f_strKey))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        public void AddKey(string f_strKey)
        {
            if (m_objTouchlineHash.Count > 0)
            {
                m_objTouchlineHash.Add(f_strKey, f_strKey);
            }
        }

        public int GetHashCount()
        {
            return m_objTouchlineHash.Count;
        }
        public void RemoveKey(string f_strKey)
        {
            if (m_objTouchlineHash.Count > 0)
            {
                m_objTouchlineHash.Remove(f_strKey);
            }
        }
        public void ClearHash()
        {
            if (m_objTouchlineHash.Count > 0)
            {
                m_objTouchlineHash.Clear();
            }
        }

        /// <summary>
        /// Tells the owner which window became active, so that shared pictures can follow it.
        /// </summary>
        private void CFrmFOREXQuotes_Activated(object sender, EventArgs e)
        {
            OnUIPictureChangeEvent(this);
        }
        /// <summary>
        /// Toggling the title also changes ControlBox, which can alter the window size. The size
        /// saved at the last resize or menu opening is applied again afterwards. Unlike the
        /// CheckedChanged handler, this one writes the symbol title even when no symbol is known
        /// yet.
        /// </summary>
        private void m_ToolStripMenuItemTitle_Click(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                this.Text = "FOREX QUOTE : " + m_strSymbol;
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objSavedWindowSize;
        }
        /// <summary>
        /// Floating saves the current location and detaches the form from its MDI parent before the
        /// base class floats it. Docking back restores that saved location first.
        /// </summary>
        private void m_ToolStripMenuItemFloat_Click(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                m_objLocationBeforeFloat = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objLocationBeforeFloat;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Keeps the size that the title toggles restore, so the user's last manual resize survives
        /// a title change.
        /// </summary>
        private void CFrmFOREXQuotes_ResizeEnd(object sender, EventArgs e)
        {
            m_objSavedWindowSize = Size;
        }
        /// <summary>
        /// Opens the settings dialog modally, pre-filled from the current fonts and colours.
        /// Changes arrive through the IntializeNewVisualSettings callback while the dialog is open.
        /// The dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            m_objVisualSettings = new CFrmUIVisualSettings();
            m_objVisualSettings.Owner = this;
            m_objVisualSettings.SetVisualSettings(FillSettingStructure());
            m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);
            m_objVisualSettings.TopMost = true;
            m_objVisualSettings.ShowDialog();
            m_objVisualSettings.Dispose();
        }

        /// <summary>
        /// Applies one settings structure to the grid and label. The font name, size and style go
        /// straight into the Font constructor. Row, tick and header colours are stored in this
        /// form's properties, which AddInMarketWatchListView reads on the next update.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            System.Drawing.Font objNewFont  = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            this.m_ListViewFOREXQuotes.Font = objNewFont;
            this.EvenRow                    = f_objVisualSettings.m_stColorEvenColor;
            this.OddRow                     = f_objVisualSettings.m_stColorOddColor;
            // This assigns the hidden ForeColor property, so it changes the neutral tick colour
            // and, further down, the grid's foreground, not the form's painted colour.
            this.ForeColor                  = f_objVisualSettings.m_stColorForeColor;
            this.m_UpTickColor              = f_objVisualSettings.m_stColorUpTick;
            this.m_DownTickColor            = f_objVisualSettings.m_stColorDownTick;
            
            this.ColumnHeaderBackColor      = f_objVisualSettings.m_objColumnBackColor;
            this.ColumnHeaderForeColor      = f_objVisualSettings.m_objColumnForeColor;

            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            else
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            
            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            else
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0.0f)
            {
                System.Drawing.Font objNewLblFont = new Font("Tahoma", System.Convert.ToSingle("12"), (System.Drawing.FontStyle)(System.Convert.ToInt32("1")));
                m_TxtBoxLabel.Font = objNewLblFont;
            }
            else
            {
                System.Drawing.Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objLblFont;
            }

            this.m_ListViewFOREXQuotes.Font = objNewFont;
            this.m_ListViewFOREXQuotes.ForeColor = this.ForeColor;
            this.m_ListViewFOREXQuotes.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
        }
        /// <summary>
        /// Captures the current grid font, colours and label style, so the settings dialog opens
        /// showing what is on screen.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();

            objVisualSetting.m_strFontName = m_ListViewFOREXQuotes.Font.Name;
            objVisualSetting.m_nFontSize = m_ListViewFOREXQuotes.Font.Size;
            objVisualSetting.m_nFontStyle = m_ListViewFOREXQuotes.Font.Style;
            objVisualSetting.m_stColorForeColor = m_ForeColor;
            objVisualSetting.m_stColorEvenColor = this.EvenRow;
            objVisualSetting.m_stColorOddColor = this.OddRow;
            objVisualSetting.m_stColorDownTick = m_DownTickColor;
            objVisualSetting.m_stColorUpTick = m_UpTickColor;

            objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            objVisualSetting.m_objColumnBackColor = ColumnHeaderBackColor;
            objVisualSetting.m_objColumnForeColor = ColumnHeaderForeColor;

            return objVisualSetting;
        }


        /// <summary>
        /// Applies the colours from the dialog first. With rows present, it also applies the font
        /// and resets every cell's colour and font in segments 12 and 17, which clears tick colours
        /// until the next update. With no rows it shows a message and returns before storing the
        /// workspace copy, closing the dialog or saving to file. Parsing m_strKeyInfo here assumes
        /// at least two pipe-separated numeric fields.
        /// </summary>
        private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            this.EvenRow = f_objVisualSettings.m_stColorEvenColor;
            this.OddRow = f_objVisualSettings.m_stColorOddColor;
            this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            this.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.ColumnHeaderForeColor = f_objVisualSettings.m_objColumnForeColor;
            this.ColumnHeaderBackColor = f_objVisualSettings.m_objColumnBackColor;

            System.Drawing.Font objNewFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            if (m_ListViewFOREXQuotes.Items.Count > 0)
            {
                this.m_ListViewFOREXQuotes.Font                 = objNewFont;
                this.m_ListViewFOREXQuotes.ForeColor            = this.ForeColor;
                this.m_ListViewFOREXQuotes.BackColor            = f_objVisualSettings.m_stColorOddColor;
                string[] arr = m_strKeyInfo.Split('|');
                int segId = Convert.ToInt32(arr[0].ToString());
                int msgType = Convert.ToInt32(arr[1].ToString());

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                if (segId == 12 || segId == 17)
                {
                    for (int i = 0; i < m_ListViewFOREXQuotes.Items.Count; i++)
                    {
                        for (int j = 0; j < m_ListViewFOREXQuotes.Items[i].SubItems.Count; j++)
                        {
                            if (j == 1)
                            {
                                m_ListViewFOREXQuotes.Items[i].SubItems[j].ForeColor = ForeColor;
                                m_ListViewFOREXQuotes.Items[i].SubItems[j].Font = objNewFont;
                            }
                            else
                            {
                                m_ListViewFOREXQuotes.Items[i].SubItems[j].ForeColor = ForeColor;
                                m_ListViewFOREXQuotes.Items[i].SubItems[j].Font = objNewFont;
                            }
                        }
                    }
                }
            }
            else
            {
                m_objDialogResult = TickerPlant_Common.CTopMostMessageBox.Show("Please Select a Scrip from QuickWatch", "Forex Quotes", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (this.m_objDialogResult == System.Windows.Forms.DialogResult.OK)
                    return;
            }
            // Kept as the workspace copy, so LostFocus on the label and later workspace saves use
            // these values. The XML write happens only when the dialog asks for a save.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            m_objVisualSettings.Close();
            //------ Write visual Settings to file ----------
            if (f_bSave)
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
        }

        // Methods for label Text Box
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the heading box and records the choice in the base flag, so
            // SetAttributes can restore it later.
            if (m_ToolStripMenuItemLabel.Checked == true)
            {
                m_TxtBoxLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_TxtBoxLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
        /// <summary>
        /// Mirrors every edit into the base label field, which SetAttributes writes back into the
        /// box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }
        /// <summary>
        /// Enter leaves the heading by moving focus to the grid. Any other key first clears the
        /// placeholder heading, so the typed character replaces it. The box forces upper case, so
        /// the comparison is with the upper-case placeholder.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    this.m_ListViewFOREXQuotes.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == ("ENTER HEADING HERE".ToUpper()))
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmForexQuote", "m_TxtBoxLabel_KeyDown()", exp.Message, (Int16)1);
            }
        }

        /// <summary>
        /// Restores the label colours from the workspace settings after editing. A null workspace
        /// copy throws, and the exception is logged.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmForexQuote", "m_TxtBoxLabel_LostFocus()", exp.Message, (Int16)1);
            }
        }
        /// <summary>
        /// Selects the placeholder so typing replaces it, and switches to menu colours to show that
        /// the label is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == ("ENTER HEADING HERE".ToUpper()))
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }
        /// <summary>
        /// WinForms raises this only for owner-drawn list views. Every cell whose text is not a
        /// single space is reset to the list's own colours and font, which replaces the per-cell
        /// tick colours.
        /// </summary>
        private void m_ListViewFOREXQuotes_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.SubItem.Text != " ")
            {
                e.SubItem.BackColor = m_ListViewFOREXQuotes.BackColor;
                e.SubItem.ForeColor = m_ListViewFOREXQuotes.ForeColor;
                e.SubItem.Font = m_ListViewFOREXQuotes.Font;
            }
        }
        /// <summary>
        /// Fires on user clicks and on programmatic changes to Checked, including the one in
        /// SetAttributes. With no symbol known yet, the title falls back to the selection prompt,
        /// and the saved size is re-applied because changing ControlBox can resize the form.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                if (m_strSymbol != "")
                {
                    this.Text = "FOREX QUOTE : " + m_strSymbol;
                }
                else
                {
                    this.Text = "FOREXQuote : Please Select a Scrip from QuickWatch";
                }
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objSavedWindowSize;
        }
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                m_objLocationBeforeFloat = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objLocationBeforeFloat;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Visual Settings, Month Wise and Chart are enabled only when the grid has rows. The month
        /// item is then limited to segment 17 with type 1, and Chart needs a selected row. The
        /// current size is saved here as the title toggle's restore size. A master key with fewer
        /// than three numeric fields throws inside the try, which leaves the earlier enable states
        /// in place.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_ListViewFOREXQuotes.Items.Count > 0)
            {
                this.m_ToolStripMenuItemVisualSettings.Enabled = true;
                this.m_ToolStripMenuItemmonthWiseMonthEnd.Enabled = true;
                this.m_ToolStripMenuItemChart.Enabled = true;
            }
            else
            {
                this.m_ToolStripMenuItemVisualSettings.Enabled = false;
                this.m_ToolStripMenuItemmonthWiseMonthEnd.Enabled = false;
                this.m_ToolStripMenuItemChart.Enabled = false;
            }
            m_objSavedWindowSize = Size;

            try
            {
                // Example: a master key beginning "17|1|" enables the month toggle, while one
                // beginning "12|2|" disables it.
                if(m_strKeyInfo!= "")
                {
                string[] strArray = m_strKeyInfo.Split('|');
                int tInttempSeg  = Convert.ToInt32(strArray[0].ToString());
                int tIntMsgtype  = Convert.ToInt32(strArray[1].ToString());
                int tIntcontType = Convert.ToInt32(strArray[2]);
            
                        if ((tInttempSeg == 17) && (tIntMsgtype == 1))
                        {
                            this.m_ToolStripMenuItemmonthWiseMonthEnd.Enabled = true;
                        }
                        else
                        {
                            this.m_ToolStripMenuItemmonthWiseMonthEnd.Enabled = false;
                        }
                }
                if (m_ListViewFOREXQuotes.SelectedIndices.Count <= 0)
                {
                    this.m_ToolStripMenuItemChart.Enabled = false;
                }

            }
            catch (Exception)
            {
              
            }

        }
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this window to the base class copy routine, and logs any failure rather
                // than letting it propagate.
                fireEventCopyObject(this);

            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmForexQuote", "m_ToolStripMenuItemCopyObject_Click()", exp.Message, (Int16)1);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);

            }
            catch (Exception exp)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmForexQuote", "m_ToolStripMenuItemCutObject_Click()", exp.Message, (Int16)1);
            }
        }
        /// <summary>
        /// Closing goes through FormClosing, which releases data and raises the z-order event.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimising clears the maximised flag, so a later Restore takes the re-maximise path.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        /// <summary>
        /// Clears the minimised flag, marks the window maximised and lets the base class Maximise
        /// it.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        /// <summary>
        /// Straight after a workspace load, Restore applies the default size and location once and
        /// clears that flag. Afterwards, a minimised window that was not maximised is maximised
        /// again, and a maximised one returns to its saved restore size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)  //-------New for reload
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Switches the window to a new master instrument. It clears the rows, tears down the old
        /// requests if any data was loaded and stores the new master key. It builds the list of
        /// keys to request, starting with the master key itself, then adds one key per tenor for
        /// the segment and type combinations handled below. The list goes out through
        /// DataNeededEventGenerator with message type 1. Any other combination requests only the
        /// master key. A key with too few or non-numeric fields, or an empty exchange for segment
        /// 12, throws and returns -1.
        /// </summary>
        public Int16 OpenFromQuickWatch(string f_strMasterKeyInfo)
        {
            try
            {
                m_ListViewFOREXQuotes.Items.Clear();
                if (m_objMarketPictureHash.Count > 0)
                {
                    DeInitializeFOREXQuote();   
                    // A fresh open resets to month-end mode and its menu text. A reload triggered
                    // by the month toggle keeps the mode that was just chosen.
                    if (!m_bIsCallFromThis)
                    {
                        m_bIsMonthEnd = true;
                        m_ToolStripMenuItemmonthWiseMonthEnd.Text = "Month Wise";

                    }
                    m_bIsCallFromThis = false;
                }
                m_strKeyInfo = f_strMasterKeyInfo;
                string[] strMasterArray = f_strMasterKeyInfo.Split('|');
                int nSegmentId      = Convert.ToInt32(strMasterArray[0]);
                int nInstrumentType = Convert.ToInt32(strMasterArray[1]);
                //------------CreateKey and send request To CommunicationFilter
                ArrayList strKeyColl = new ArrayList();
                strKeyColl.Add(f_strMasterKeyInfo);

                switch (nSegmentId)
                {
                    case 12:
                        if (nInstrumentType == 2)
                        {
                                Int32 nRecordCount = Convert.ToInt32(strMasterArray[2]);
                                string strExchange = strMasterArray[3];
                                string strCreatedExchange = "";
                                string strKey = "";

                                byte[] bExchange = new byte[21];
                                nInstrumentType = TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.m_nINTL_FOREXFW_EVENT_INSTRUMENT_TYPE;

                                // The first character of the exchange text is replaced with "F"
                                // before the tenors are appended. For example, an exchange text of
                                // "XABC" gives "FABC\CASH/SPOT" for the first tenor. This throws
                                // when the exchange text is empty.
                                strExchange = "F" + strExchange.Substring(1, (strExchange.Length - 1));

                                for (int i=0; i<m_strArrayForexCCTenor.Length; i++)
                                {
                                    strCreatedExchange = strExchange + '\\' + m_strArrayForexCCTenor[i].ToString();
                                    bExchange = Encoding.ASCII.GetBytes(strCreatedExchange);

                                    // Tenors whose key cannot be built are skipped without
                                    // logging, so the request can carry fewer than 31 tenor keys.
                                    if (-1 == (TickerPlant_INTL_FOREX.CINTL_FOREXFwdTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nRecordCount, bExchange, ref strKey)))
                                    {

                                    }
                                    else
                                    {
                                        strKeyColl.Add(strKey);
                                    }
                                }
                        }
                    break;


                  case 17:
                        switch (nInstrumentType)
                        {
                            case 1:
                                // Month-end mode joins the three cash and spot tenors with a space
                                // and the others with " Fwd ME ". For example, exchange "ABC"
                                // gives "ABC CASH/TOM", then "ABC Fwd ME 1W".
                                if (m_bIsMonthEnd)
                                {
                                        Int32 nRecordCount = Convert.ToInt32(strMasterArray[2]);
                                        string strExchange = strMasterArray[3];
                                        string strCreatedExchange = "";
                                        string strKey = "";

                                        byte[] bExchange = new byte[41];
                                        nInstrumentType = TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE;

                                        for (int i = 0; i < m_strArrayForexSpotTenor.Length; i++)
                                        {
                                            if (i < 3)
                                            {
                                                strCreatedExchange = strExchange + ' ' + m_strArrayForexSpotTenor[i].ToString();
                                            }
                                            else
                                            {
                                                strCreatedExchange = strExchange + " Fwd ME " + m_strArrayForexSpotTenor[i].ToString();
                                            }
                                            bExchange = Encoding.ASCII.GetBytes(strCreatedExchange);

                                            if (-1 == (TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nRecordCount, bExchange, ref strKey)))
                                            {

                                            }
                                            else
                                            {
                                                strKeyColl.Add(strKey);
                                            }
                                        }
                                }
                                else
                                {
                                        Int32 nRecordCount = Convert.ToInt32(strMasterArray[2]);
                                        string strExchange = strMasterArray[3];
                                        string strCreatedExchange = "";
                                        string strKey = "";

                                        byte[] bExchange = new byte[41];
                                        nInstrumentType = TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE;

                                        // Month-wise mode uses the overnight-style list instead.
                                        // For example, exchange "ABC" gives "ABC ON", then "ABC
                                        // Fwd MW 1W".
                                        for (int i = 0; i < m_strArrayForexMWSpotTenor.Length; i++)
                                        {
                                            if (i < 3)
                                            {
                                                strCreatedExchange = strExchange + ' ' + m_strArrayForexMWSpotTenor[i].ToString();
                                            }
                                            else
                                            {
                                                strCreatedExchange = strExchange + " Fwd MW " + m_strArrayForexMWSpotTenor[i].ToString();
                                            }
                                            bExchange = Encoding.ASCII.GetBytes(strCreatedExchange);

                                            if (-1 == (TickerPlant_TPContributors.CTPContributorFWDTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nRecordCount, bExchange, ref strKey)))
                                            {

                                            }
                                            else
                                            {
                                                strKeyColl.Add(strKey);
                                            }
                                        }
                                }
                                break;

                            case 3:
                                {
                                Int32 nRecordCount = Convert.ToInt32(strMasterArray[2]);
                                string strExchange = strMasterArray[3];
                                string strCreatedExchange = "";
                                string skKey = "";

                                byte[] bExchange = new byte[41];
                                nInstrumentType = TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.m_nTPCONTRIBUTOR_INSTRUMENT_TYPE;

                                // Every tenor is joined with " Fwd ", for example "ABC Fwd
                                // CASH/SPOT", and the key is built with the cross-currency detail
                                // class.
                                for (int i = 0; i < m_strArrayForexCCTenor.Length; i++)
                                {
                                        strCreatedExchange = strExchange + " Fwd " + m_strArrayForexCCTenor[i].ToString();
                                        bExchange = Encoding.ASCII.GetBytes(strCreatedExchange);

                                        if (-1 == (TickerPlant_TPContributors.CTPContributorCrossCurrencyTouchlineDetail.CreateKey(nSegmentId, nInstrumentType, nRecordCount, bExchange, ref skKey)))
                                        {

                                        }
                                        else
                                        {
                                            strKeyColl.Add(skKey);
                                        }
                                }
                                }
                            break;
                        }
                    break;
                }

                int nMsgType = 1;
                DataNeededEventGenerator(strKeyColl, nMsgType);

                return 0;
            }
            catch (Exception)
            {
                return -1;
            }



        }

        /// <summary>
        /// Raises DataNeededEvent with this form as the sender argument. The event must have a
        /// subscriber, since it is invoked without a null check.
        /// </summary>
        public void DataNeededEventGenerator(ArrayList f_strArrayKeyCollection, int f_nMsgType)
        {
            DataNeededEvent(f_strArrayKeyCollection, f_nMsgType, this);
        }

        /// <summary>
        /// Only segment 17 with type 1 responds. The menu text is set to the mode that the next
        /// click switches to, and then the flag flips. Example: from month-end, the text becomes
        /// "Month End", the flag becomes false and the reload requests month-wise tenors.
        /// m_bIsCallFromThis stops OpenFromQuickWatch from resetting that choice.
        /// </summary>
        private void m_ToolStripMenuItemmonthWiseMonthEnd_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_strKeyInfo != "")
                {
                    string[] strArray = m_strKeyInfo.Split('|');
                    int tInttempSeg = Convert.ToInt32(strArray[0].ToString());
                    int tIntMsgtype = Convert.ToInt32(strArray[1].ToString());
                    int tIntcontType = Convert.ToInt32(strArray[2]);

                    if ((tInttempSeg == 17) && (tIntMsgtype == 1))
                    {
                        if (m_bIsMonthEnd)
                        {
                            m_ToolStripMenuItemmonthWiseMonthEnd.Text = "Month End";
                            
                        }
                        else
                        {
                            m_ToolStripMenuItemmonthWiseMonthEnd.Text = "Month Wise";
                            
                        }
                        m_bIsMonthEnd = !m_bIsMonthEnd;
                        m_bIsCallFromThis = true;
                        OpenFromQuickWatch(m_strKeyInfo);
                    }

                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// With no selection, the chart request carries an empty key and message type 0. With one
        /// selection, the row's Name is the key, and the segment name comes either from fixed
        /// segment and message type pairs or from the stored snapshot's header. A symbol that
        /// starts with the segment name has that name removed before it is put back in front,
        /// except for three named segments. Example: segment "ABC" and symbol "ABC EURUSD" give the
        /// title "ABC EURUSD" without doubling. The selected key must be present in
        /// m_objMarketPictureHash.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_eventCallSelectChart != null)
                {
                    Int32 nContractTpe = 0;
                    if (m_ListViewFOREXQuotes.SelectedIndices.Count == 0)
                    {
                        string strKey = "";
                        m_eventCallSelectChart(strKey, nContractTpe, 0, "", "CompactChart");

                    }
                    else if (m_ListViewFOREXQuotes.SelectedIndices.Count == 1)
                    {
                    
                        string strKey = m_ListViewFOREXQuotes.Items[m_ListViewFOREXQuotes.SelectedIndices[0]].Name;
                        string segname = "";
                        string[] msgArr = strKey.Split('|');
                        int nSegId = Convert.ToInt32(msgArr[0]);
                        int nMsgType = Convert.ToInt32(msgArr[1]);
                        // Fixed segment and message type pairs choose the segment name directly,
                        // before the stored snapshot's segment lookup is tried.
                        if ((nSegId == 17 && nMsgType == 5) || (nSegId == 47 && nMsgType == 5))
                        {
                            segname = "MoneyMkt";
                           
                        }
                        else if (nSegId == 47 && nMsgType == 4)
                        {
                            segname = "FOREX";
                            
                        }
                        else
                        if ((TickerPlant_Common.CCommonFunctions.GetStringForSegment(
                           ((CMarketWatchDataInfo)m_objMarketPictureHash[strKey]).m_objLorvaDexMsgHeader.m_nSegmentId)).ToString()
                           != "")
                        {
                            segname = TickerPlant_Common.CCommonFunctions.GetStringForSegment(
                               ((CMarketWatchDataInfo)m_objMarketPictureHash[strKey]).m_objLorvaDexMsgHeader.m_nSegmentId);

                            

                        }
                        string name = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[strKey]).m_btSymbolInfo);
                        string instInd = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[strKey]).m_btInstrumentIndicator);
                        string setteInd = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(((CMarketWatchDataInfo)m_objMarketPictureHash[strKey]).m_btSettlementIndicator);
                        if(segname != "SGX" && segname != "GBOT" && segname != "BFX" )
                        {
                            if (name.StartsWith(segname))
                            {
                                name = name.Replace(segname, " ").Trim();
                            }
                        }
                        
                        int msgType = ((CMarketWatchDataInfo)m_objMarketPictureHash[strKey]).m_nMsgType;
                      
                        string name1 = "";
                        // For two of the named segments, the segment prefix is added only for
                        // message type 1 or the compact chart type. For other message types the
                        // bare symbol is used as the title.
                        if (segname == "BFX" || segname == "GBOT")
                        {
                            if( msgType == 1 || msgType == (int)TickerPlant_Common.EnumMsgType.COMPACT_CHART)  
                                name1 = segname + " " + name;
                            else
                                name1 = name;
                        }
                        else
                        {
                            name1 = segname + " " + name;
                        }
                        m_eventCallSelectChart(strKey, nContractTpe, (Int32)msgType, name1, "CompactChart");
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("FrmForexQuote", "m_ToolStripMenuItemChart_Click()", ex.Message, (Int16)1);
            }
        }

        /// <summary>
        /// Writes the new width back into the column profile, so it is saved with the workspace.
        /// This requires m_objCColumnInfo to be set and to have an entry at the resized column's
        /// index.
        /// </summary>
        private void m_ListViewFOREXQuotes_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            m_objCColumnInfo.m_objColumnAttr[e.ColumnIndex].m_nWidth = m_ListViewFOREXQuotes.Columns[e.ColumnIndex].Width;
        }
        private void m_ButtonDisplaySymbolBox_Click(object sender, EventArgs e)
        {
           
        }
      
        private void m_ToolStripMenuItemSymbolSearch_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Filters keys chosen in the symbol search panel before they are passed on. Keys without a
        /// pipe, and keys for which the user lacks privileges, are ignored. For message type 1,
        /// only keys containing the fixed composite marker go further. For any type, keys
        /// containing either forward check string are dropped. The remaining keys raise
        /// m_eventProcessMktDepthOnSymbolSearch when it has a subscriber.
        /// </summary>
        void m_objTickerPlantPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
        {
            int tInttempSeg = 0;
            int tIntMsgtype = 0;
            if (f_strKey == "" || !f_strKey.Contains("|"))
                return;

            string[] strArray = f_strKey.Split('|');
            tInttempSeg = Convert.ToInt32(strArray[0].ToString());
            tIntMsgtype = Convert.ToInt32(strArray[1].ToString());

            if (CUIFunctions.IsUserPrivilegesAllowed(tInttempSeg, tIntMsgtype) == 0)
                return;

            if (tIntMsgtype == 1)
            {
                if (f_strKey.Contains("USDINRCOMP"))
                {
                    if (f_strKey.Contains(m_strForwardStringCheck1) || f_strKey.Contains(m_strForwardStringCheck2))
                        return;
                    if (m_eventProcessMktDepthOnSymbolSearch != null)
                        m_eventProcessMktDepthOnSymbolSearch(this, f_strKey);
                }
            }
            else
            {
                if (f_strKey.Contains(m_strForwardStringCheck1) || f_strKey.Contains(m_strForwardStringCheck2))
                    return;
                if (m_eventProcessMktDepthOnSymbolSearch != null)
                    m_eventProcessMktDepthOnSymbolSearch(this, f_strKey);
            }
           
        }
        /// <summary>
        /// Flips the link state, has the base class attach or detach the link events, and swaps the
        /// button image and tooltip to offer the opposite action.
        /// </summary>
        private void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            if (!m_bIsLinkForexQuote)
            {
                m_bIsLinkForexQuote = true;
                AttachLinkEvent(this);
                this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
            }
            else
            {
                if (m_bIsLinkForexQuote)
                {
                    m_bIsLinkForexQuote = false;
                    AttachUnLinkEvent(this);
                    this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
            }
        }
        /// <summary>
        /// Public overload with untyped arguments that performs the same toggle, so other code can
        /// switch linking without a real click event.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object p, object p_2)
        {
            if (!m_bIsLinkForexQuote)
            {
                m_bIsLinkForexQuote = true;
                AttachLinkEvent(this);
                this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
            }
            else
            {
                if (m_bIsLinkForexQuote)
                {
                    m_bIsLinkForexQuote = false;
                    AttachUnLinkEvent(this);
                    this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
                }
            }
        }
	}
}
