/*
 * Declares the fields of a Get Quote window and builds its layout: a details-view list fills the
 * client area beneath two top-docked bands, a hidden label text box and a panel holding the symbol
 * search control. A context menu groups visual settings, show/hide toggles for title, float, label
 * and symbol search, a hidden window-options submenu, copy and cut object commands, and a link
 * item. InitializeComponent wires the load, closing, activation, resize-end and key-down events to
 * handlers of this class. KeyPreview is on, so key-down reaches the form before the focused
 * control sees the key.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web.Services;
using System.ComponentModel;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;





namespace TickerPlant_UI
{
    // This form is used for getting quote info

    public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
    {
        public const string TERMINAL_FILE_NAME_GET_QUOTE = "FrmGetQuote.cs";

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        /// <summary>
        /// AllowDrop and the reorder flags let users drag columns and rows, and MultiSelect is off,
        /// so at most one quote row is selected at a time.
        /// </summary>
        private CListViewControl m_ListViewGetQuotes;
        /// <summary>
        /// Starts hidden and docked to the top; CharacterCasing.Upper turns any typed text into
        /// capitals, and each edit raises TextChanged.
        /// </summary>
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        /// <summary>
        /// Only the Title item starts checked; Float, Label and Symbol Search start unchecked, and
        /// all four flip their own check on click and react through CheckedChanged.
        /// </summary>
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Set invisible at startup, so Maximize, Restore, Minimize and Close stay out of the menu
        /// until code shows this item.
        /// </summary>
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        /// <summary>
        /// Its text starts as "Link", and unlike the show/hide items it has no CheckOnClick, so a
        /// click only raises Click.
        /// </summary>
        private ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        public CTickerPlantPanelSymblSearch m_objLorvaDexPanelSymblSearch;
        private ToolStripMenuItem m_ToolStripMenuItemSymbolSearch;
        /// <summary>
        /// Holds the symbol search control and is sized to match its 25-pixel height, so the band
        /// sits between the label and the list.
        /// </summary>
        private Panel m_PanelSymbolSrch;
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private int m_nSegmentId;
        private int m_nInstrumentType;
        public CGetQuoteScripDataInfo m_objGetQuoteScripDataInfo;
        /// <summary>
        /// Static, so one count is shared by every quote window in the process rather than kept per
        /// window.
        /// </summary>
        private static int m_nInstanceCount;
        private int m_nContractTypeInfo;
        private DialogResult m_objDialogResult;
        public bool m_bIsLinkGetQuotes;
        /// <summary>
        /// Tracks the symbol search band separately from the Symbol Search menu check state.
        /// </summary>
        private bool m_bIsSymblSrchPanelVisible;
        private tagInfoFeedRequestStructure m_stRequestStructure;
      

        /// <summary>
        /// Handler fields hold the delegates for async work and feed events, so the same instance
        /// can be detached later.
        /// </summary>
        private ExecuteFunctionAsync m_DeleGateExecuteFunctionAsync1;

        private m_objFillQuoteInfo m_FillQuoteInfoHandler;
        private BcastDeleteRequest m_BcastDeleteRequestHandler;
        private m_objProcessListviewItem m_ProcessListviewItemHandler;
        private UIPictureChange m_UIPictureChangeHandler;
        private MDIChildrenZOrderChange m_MDIChildrenZOrderChangeHandler;
        private m_objDataNeededEvent m_DataNeededEventHandler;
        private m_DelLinked m_LinkedHandler;
        private m_DelUnlinked m_UnlinkedHandler;
        private m_ProcessGetQuoteOnSymbolSearch m_ProcessGetQuoteOnSymbolSearchHandler;

        private Color m_EvenRowColor;
        private Color m_OddRowColor;
        // ForeColor: declared once, in TickerPlant_UI/CFrmGetQuotes.DeclarationsAndConstructor.cs over m_ForeColor (this piece repeated it as an auto-property)
        private Color m_ForeColor;
        private Color m_ColumnHeaderForeColor;
        private Color m_ColumnHeaderBackColor; 
        private bool l_bResized;
        #region "Dispose"
        protected override void Dispose(bool disposing)
        {
            // The context menu strip is created with components as its container, so it is
            // released here; components stays null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "win Generated code"

        /// <summary>
        /// Controls are added list view first, then the search panel, then the label, and docking
        /// lays out in reverse order, so the label sits at the top, the search panel below it and
        /// the list fills the rest. Changing the add order moves these bands.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmGetQuotes));
            this.m_ListViewGetQuotes = new TickerPlant_UI.CListViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSymbolSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_objLorvaDexPanelSymblSearch = new FennoRel.CTickerPlantPanelSymblSearch();
            this.m_PanelSymbolSrch = new System.Windows.Forms.Panel();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelSymbolSrch.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ListViewGetQuotes
            // 
            this.m_ListViewGetQuotes.AllowColumnReorder = true;
            this.m_ListViewGetQuotes.AllowDrop = true;
            this.m_ListViewGetQuotes.AllowReorder = true;
            this.m_ListViewGetQuotes.AllowRowReorder = true;
            this.m_ListViewGetQuotes.BackColor = System.Drawing.Color.White;
            this.m_ListViewGetQuotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListViewGetQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewGetQuotes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewGetQuotes.ForeColor = System.Drawing.Color.Black;
            this.m_ListViewGetQuotes.FullRowSelect = true;
            this.m_ListViewGetQuotes.GridLines = true;
            this.m_ListViewGetQuotes.Location = new System.Drawing.Point(0, 46);
            this.m_ListViewGetQuotes.MultiSelect = false;
            this.m_ListViewGetQuotes.Name = "m_ListViewGetQuotes";
            this.m_ListViewGetQuotes.Size = new System.Drawing.Size(249, 306);
            this.m_ListViewGetQuotes.SortedColumn = -1;
            this.m_ListViewGetQuotes.TabIndex = 0;
            this.m_ListViewGetQuotes.UseCompatibleStateImageBehavior = false;
            this.m_ListViewGetQuotes.View = System.Windows.Forms.View.Details;
            this.m_ListViewGetQuotes.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.m_ListViewGetQuotes_DrawSubItem);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject,
            this.m_ToolStripMenuItemLinkUnlink});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 114);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel,
            this.m_ToolStripMenuItemSymbolSearch});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(184, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(184, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(184, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemSymbolSearch
            // 
            this.m_ToolStripMenuItemSymbolSearch.CheckOnClick = true;
            this.m_ToolStripMenuItemSymbolSearch.Name = "m_ToolStripMenuItemSymbolSearch";
            this.m_ToolStripMenuItemSymbolSearch.Size = new System.Drawing.Size(184, 22);
            this.m_ToolStripMenuItemSymbolSearch.Text = "Symbol Search";
            this.m_ToolStripMenuItemSymbolSearch.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemSymbolSearch_CheckedChanged);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "WindowOption";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(249, 21);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // m_objLorvaDexPanelSymblSearch
            // 
            this.m_objLorvaDexPanelSymblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = 0;
            this.m_objLorvaDexPanelSymblSearch.Location = new System.Drawing.Point(0, 0);
            this.m_objLorvaDexPanelSymblSearch.Name = "m_objLorvaDexPanelSymblSearch";
            this.m_objLorvaDexPanelSymblSearch.Size = new System.Drawing.Size(249, 25);
            this.m_objLorvaDexPanelSymblSearch.TabIndex = 2;
            // 
            // m_PanelSymbolSrch
            // 
            this.m_PanelSymbolSrch.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelSymbolSrch.Controls.Add(this.m_objLorvaDexPanelSymblSearch);
            this.m_PanelSymbolSrch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelSymbolSrch.Location = new System.Drawing.Point(0, 21);
            this.m_PanelSymbolSrch.Name = "m_PanelSymbolSrch";
            this.m_PanelSymbolSrch.Size = new System.Drawing.Size(249, 25);
            this.m_PanelSymbolSrch.TabIndex = 3;
            // 
            // CFrmGetQuotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(249, 352);
            this.Controls.Add(this.m_ListViewGetQuotes);
            this.Controls.Add(this.m_PanelSymbolSrch);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmGetQuotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Get Quote";
            this.Load += new System.EventHandler(this.FrmGetQuote1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGetQuote1_FormClosing);
            this.Activated += new System.EventHandler(this.CFrmGetQuotes_Activated);
            this.ResizeEnd += new System.EventHandler(this.CFrmGetQuotes_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmGetQuotes_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelSymbolSrch.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        #endregion

    }
}
