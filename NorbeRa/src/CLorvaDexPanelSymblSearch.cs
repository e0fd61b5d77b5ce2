/*
 * Provides a symbol search box with a drop-down list of matches and an asset-class filter menu,
 * used on several trading forms. Each text change rebuilds a sorted list of symbol-to-descriptor
 * entries from four shared symbol sources, filters it by host form and shows up to fifty matches.
 * Arrow keys, the mouse wheel, Enter, Escape and double-click move between the text box and the
 * list, step through matches, or confirm a symbol by raising onEnterPressEvent and
 * m_EventDataProcess with one reused QuickWatchEventArgs. The asset-class menu keeps instance
 * flags and static CCommonFunctions flags in step, so the choice carries over to other instances.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;

namespace NorbeRa {
    /// <summary>
    /// The host form's Name, read at Load, decides layout, mouse-wheel wiring, row filtering and
    /// the list's height cap; a form whose name matches none of the cases gets the defaults.
    /// </summary>
    public class CLorvaDexPanelSymblSearch : UserControl {
        #region Declarations

        /// <summary>
        /// File name passed to CErrorLog by the text-change and list-building handlers; the
        /// constructor, Load and KeyDown handlers pass a literal instead.
        /// </summary>
        public const String TERMINAL_FILE_NAME_PANEL_SYMBOL_SEARCH = "LorvaDexPanelSymblSearch.cs";

        // counter which is used to assign unique names to asset class button dynamically
        public static int m_btnAssetCount = 1;
        /// <summary>
        /// Signature SetProperty uses to call itself again on the control's UI thread.
        /// </summary>
        public delegate void SetAnyProperty(Control objControl, string property, object value);
        /// <summary>
        /// A single args object is reused for every confirmation raised. Each selection overwrites
        /// its symbol and key, so a subscriber that keeps the reference sees later selections.
        /// </summary>
        QuickWatchEventArgs l_objQuickWatch = new QuickWatchEventArgs();

        /// <summary>
        /// Owns the image list, so Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button m_btnAssetClasses;
        private TextBox m_TxtBoxUniqueSymbol;
        /// <summary>
        /// Drop-down of matches; its Visible state decides what Down and Up do in GetNextSymbol.
        /// </summary>
        private ListView m_ListViewSymbolDescr;
        /// <summary>
        /// Only its ImageSize height is used here, as the per-row height when the list is sized.
        /// </summary>
        private ImageList m_ImageList;

        /// <summary>
        /// Rebuilt and shown on each left click of the asset-class button, and disposed when the
        /// mouse leaves it.
        /// </summary>
        private ContextMenuStrip m_ContextMenuAssetClass;
        private ToolStripMenuItem m_ToolStripMenuItemAll;
        private ToolStripMenuItem m_ToolStripMenuItemEquity;
        private ToolStripMenuItem m_ToolStripMenuItemCommodity;
        private ToolStripMenuItem m_ToolStripMenuItemForex;
        private ToolStripMenuItem m_ToolStripMenuItemMutualFund;

        /// <summary>
        /// Records whether the ALL menu item ended checked after the last menu change.
        /// </summary>
        private bool m_bIsAllSelected;
        /// <summary>
        /// Per-instance asset-class flags read by the Enter search in the text box. The menu
        /// handlers and SetBooleanValues set them, and they are false until one of these runs.
        /// </summary>
        private bool m_bIsEquity;
        private bool m_bIsCommodity;
        private bool m_bIsForex;
        private bool m_bIsInsurance;
        private bool m_bIsMutualFund;
        /// <summary>
        /// Set by the host. It is subtracted from the parent form's height when the list height is
        /// capped, and added to the list's top on CFrmMarketDepth.
        /// </summary>
        private int m_nLabelHeight_ParentForm;
        /// <summary>
        /// Host form, read again at Load because the control has no parent while the constructor
        /// runs.
        /// </summary>
        private Form m_objFormName;
        /// <summary>
        /// Matches from the last text change, keyed by symbol text and sorted by key, with
        /// descriptor strings as values. AddItemsInDropDownListView removes filtered entries from
        /// it, and GetNextSymbol steps through it.
        /// </summary>
        private SortedList m_objSortedListFilteredByAssetCls;

        // events raised when a symbol is chosen
        public event onEnterPress onEnterPressEvent;
        /// <summary>
        /// Raised with the chosen row's descriptor string and symbol text on double-click and when
        /// a list selection is confirmed.
        /// </summary>
        public event m_DelDataProcess m_EventDataProcess;

        // time to add some more spaces in listview, so that font will display properly
        short m_nExtraSpacesInListView = 6;

        // Listview width and first column width
        int m_nListviewWidth = 250;
        /// <summary>
        /// Width of the only column when no row text is longer than 25 characters.
        /// </summary>
        int m_nListviewColumnWidth = 200;
        // declaring maximum no of items in ListView
        int m_nListviewMaxItemCount = 50;
     
        /// <summary>
        /// Header for the single column. It is added again on each fill because ListView.Clear also
        /// removes columns.
        /// </summary>
        string m_strColumnDescription = "Description";

        // DataProcess delegate declaration
        public delegate void m_DelDataProcess( string f_strKey, string f_strSymbol );
 
        // delegate raised when a symbol is confirmed
        public delegate short onEnterPress(QuickWatchEventArgs objKey);
       
        #endregion Declarations

        #region init
        /// <summary>
        /// Wires every handler here rather than in the designer code. An exception during setup is
        /// logged and leaves the control partly wired.
        /// </summary>
        public CLorvaDexPanelSymblSearch() {
            try {
                InitializeComponent();
                // Overrides the designer's Scrollable = false so that the capped list can scroll.
                this.m_ListViewSymbolDescr.Scrollable = true;
                // ParentForm is still null here because the control has not been placed yet; Load
                // reads it again.
                this.m_objFormName = this.ParentForm;   
                //this attaches TextChanged event of SymbolSearch textbox to event - handler m_TxtBoxUniqueSymbol_TextChanged
                //which looks and displays list of symbols matching entered letters
                this.m_TxtBoxUniqueSymbol.TextChanged += new System.EventHandler(this.m_TxtBoxUniqueSymbol_TextChanged);
                // MouseClick clears the placeholder, Leave restores it and hides the list, KeyDown
                // handles navigation and Enter, and KeyPress filters characters.
                this.m_TxtBoxUniqueSymbol.MouseClick += new MouseEventHandler(m_TxtBoxUniqueSymbol_MouseClick);
                this.m_TxtBoxUniqueSymbol.Leave += new System.EventHandler(m_TxtBoxUniqueSymbol_Leave);
                this.m_TxtBoxUniqueSymbol.KeyDown+=new KeyEventHandler(m_TxtBoxUniqueSymbol_KeyDown);
                this.m_TxtBoxUniqueSymbol.KeyPress += new KeyPressEventHandler(m_TxtBoxUniqueSymbol_KeyPress);
                this.m_TxtBoxUniqueSymbol.VisibleChanged+=new System.EventHandler(m_TxtBoxUniqueSymbol_VisibleChanged);

                this.m_ListViewSymbolDescr.DoubleClick += new EventHandler(this.m_ListViewSymbolDescr_DoubleClick);
                this.m_ListViewSymbolDescr.KeyDown += new KeyEventHandler(m_ListViewSymbolDescr_KeyDown);
                this.m_ListViewSymbolDescr.Leave += new System.EventHandler(this.m_ListViewSymbolDescr_Leave);
                this.m_ListViewSymbolDescr.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.m_ListViewSymbolDescr_ItemMouseHover);
                this.m_ListViewSymbolDescr.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(m_ListViewSymbolDescr_ItemSelectionChanged);

                // Only a left click opens the asset-class menu; see m_btnAssetClasses_MouseClick.
                this.m_btnAssetClasses.MouseClick += new MouseEventHandler(m_btnAssetClasses_MouseClick);

                //adding label load for resising the components
                this.Load += new System.EventHandler(CLorvaDexPanelSymblSearch_Load);

            } catch (System.Exception SException) {
                CErrorLog.WriteLog("CLorvaDexPanelSymblSearch.cs", "CLorvaDexPanelSymblSearch()", " " + SException.Message, 1);
            }
        }

        /// <summary>
        /// Releases components, which holds the image list; the base class disposes the child
        /// controls in Controls.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Lays out the button, the text box and the hidden list. The text box starts with the
        /// "Symbol Search" placeholder that other handlers compare against.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CLorvaDexPanelSymblSearch));
            this.m_btnAssetClasses = new System.Windows.Forms.Button();
            this.m_TxtBoxUniqueSymbol = new System.Windows.Forms.TextBox();
            this.m_ListViewSymbolDescr = new System.Windows.Forms.ListView();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_btnAssetClasses
            // 
            this.m_btnAssetClasses.BackColor = System.Drawing.SystemColors.Control;
            this.m_btnAssetClasses.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_btnAssetClasses.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAssetClasses.Image")));
            this.m_btnAssetClasses.Location = new System.Drawing.Point(0, 2);
            this.m_btnAssetClasses.Name = "m_btnAssetClasses";
            this.m_btnAssetClasses.Size = new System.Drawing.Size(14, 14);
            this.m_btnAssetClasses.TabIndex = 97;
            this.m_btnAssetClasses.TabStop = false;
            this.m_btnAssetClasses.UseVisualStyleBackColor = false;
            // 
            // m_TxtBoxUniqueSymbol
            // 
            this.m_TxtBoxUniqueSymbol.Location = new System.Drawing.Point(17, 2);
            this.m_TxtBoxUniqueSymbol.MaxLength = 40;
            this.m_TxtBoxUniqueSymbol.Name = "m_TxtBoxUniqueSymbol";
            this.m_TxtBoxUniqueSymbol.Size = new System.Drawing.Size(255, 20);
            this.m_TxtBoxUniqueSymbol.TabIndex = 96;
            this.m_TxtBoxUniqueSymbol.Text = "Symbol Search";
            // 
            // m_ListViewSymbolDescr
            // 
            this.m_ListViewSymbolDescr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_ListViewSymbolDescr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.m_ListViewSymbolDescr.FullRowSelect = true;
            this.m_ListViewSymbolDescr.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewSymbolDescr.Location = new System.Drawing.Point(17, 22);
            this.m_ListViewSymbolDescr.MaximumSize = new System.Drawing.Size(500, 162);
            this.m_ListViewSymbolDescr.MultiSelect = false;
            this.m_ListViewSymbolDescr.Name = "m_ListViewSymbolDescr";
            this.m_ListViewSymbolDescr.Scrollable = false;
            this.m_ListViewSymbolDescr.ShowItemToolTips = true;
            this.m_ListViewSymbolDescr.Size = new System.Drawing.Size(255, 25);
            this.m_ListViewSymbolDescr.TabIndex = 98;
            this.m_ListViewSymbolDescr.UseCompatibleStateImageBehavior = false;
            this.m_ListViewSymbolDescr.View = System.Windows.Forms.View.Details;
            this.m_ListViewSymbolDescr.Visible = false;
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // CLorvaDexPanelSymblSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_btnAssetClasses);
            this.Controls.Add(this.m_TxtBoxUniqueSymbol);
            this.Controls.Add(this.m_ListViewSymbolDescr);
            this.Name = "CLorvaDexPanelSymblSearch";
            this.Size = new System.Drawing.Size(432, 52);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Returns the same list as ListViewSymbol, without a setter.
        /// </summary>
        public ListView SymbolSearchListView {
            get {
                return this.m_ListViewSymbolDescr;
            }
        }
     
        public TextBox SymbolSearchTextBox {
            get {
                return this.m_TxtBoxUniqueSymbol;
            }
           
        }

        /// <summary>
        /// The setter only replaces the field that every method here reads. It does not move event
        /// wiring or the Controls entry to the new list.
        /// </summary>
        public ListView ListViewSymbol {
            get {
                return this.m_ListViewSymbolDescr;
            }
            set {
                this.m_ListViewSymbolDescr = value;
            }
        }

        /// <summary>
        /// Sets all five per-instance asset flags at once. The menu checks and the static
        /// CCommonFunctions flags stay as they are.
        /// </summary>
        public void SetBooleanValues( bool f_bValue ) {
            this.m_bIsEquity = this.m_bIsCommodity = this.m_bIsForex = this.m_bIsInsurance = this.m_bIsMutualFund = f_bValue;
        }

        public int LabelHeight_ParentForm {
            get {
                return this.m_nLabelHeight_ParentForm;
            }
            set {
                this.m_nLabelHeight_ParentForm = value;
            }
        }
      
        /// <summary>
        /// Reports the per-instance flag, not the shared CCommonFunctions.Equity.
        /// </summary>
        public bool EquityPrivilege {
            get {
                return this.m_bIsEquity;
            }
        }

        public bool CommodityPrivilege {
            get {
                return this.m_bIsCommodity;
            }
        }

        public bool ForexPrivilege {
            get {
                return this.m_bIsForex;
            }
        }

        public bool MFPrivilege {
            get {
                return this.m_bIsMutualFund;
            }
        }

        /// <summary>
        /// Exposes the image list whose height sets the row height used when the list is sized.
        /// </summary>
        public ImageList ImgList {
            get {
                return this.m_ImageList;
            }
        }
        #endregion

        #region Form Events
        // load event call.
        private void CLorvaDexPanelSymblSearch_Load( Object sender, EventArgs e ) {
            // Runs once the control is on its form, so ParentForm is now known. Only
            // CFRMMARKETWATCH and CFrmQuickWatch get mouse-wheel stepping, and CFrmGetQuotes moves
            // the button to x = 1 and narrows the text box to 230 pixels.
            try {
                //Posted from MarketWatch to process the mouse wheel scroll
                this.m_objFormName = this.ParentForm;
                if(this.m_objFormName != null) {
                    switch(this.m_objFormName.Name) {
                        case "CFRMMARKETWATCH":
                            this.m_TxtBoxUniqueSymbol.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxUniqueSymbol_MouseWheel);
                            break;
                        case "CFrmGetQuotes":
                            this.m_btnAssetClasses.Location = new Point(1, this.m_btnAssetClasses.Location.Y);
                            this.m_TxtBoxUniqueSymbol.Width = 230;
                            break;
                        case "CFrmQuickWatch":
                            this.m_TxtBoxUniqueSymbol.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxUniqueSymbol_MouseWheel);
                            break;
                    }
                }
            } catch(System.Exception SException) {
                CErrorLog.WriteLog("CLorvaDexPanelSymblSearch.cs", "CLorvaDexPanelSymblSearch_Load()", " " + SException.Message, 1);
            }
        }

        /// <summary>
        /// All five CheckedChanged handlers forward to ClickToolStripMenu, which tells the items
        /// apart by their Text.
        /// </summary>
        private void m_ToolStripMenuItemAll_CheckedChanged( object sender, EventArgs e ) {
            this.ClickToolStripMenu( sender );
        }

        private void m_ToolStripMenuItemEquity_CheckedChanged( object sender, EventArgs e ) {
            this.ClickToolStripMenu( sender );

        }

        private void m_ToolStripMenuItemCommodity_CheckedChanged( object sender, EventArgs e ) {
            this.ClickToolStripMenu( sender );
        }

        private void m_ToolStripMenuItemForex_CheckedChanged( object sender, EventArgs e ) {
            this.ClickToolStripMenu( sender );
        }

        private void m_ToolStripMenuItemMutualFund_CheckedChanged( object sender, EventArgs e ) {
            this.ClickToolStripMenu( sender );
        }

        /// <summary>
        /// Keeps ALL consistent with the four class items and copies each item's state into the
        /// instance and static flags. Setting Checked here raises CheckedChanged again, so the
        /// method re-enters itself. Setting the value an item already holds raises nothing, and
        /// that ends the chain. The menu holds five items, so Items.Count - 1 is 4, the number of
        /// class items.
        /// </summary>
        private void ClickToolStripMenu( object sender ) {
            int nCountChecked = 0, nCountNotChecked = 0;
            switch( ( ( ToolStripMenuItem )( sender ) ).Text ) {
                case "ALL":
                    // Checking ALL checks every item. Each of the four whose state changes
                    // re-enters this method through its own case and sets its flags true.
                    if( ( ( ToolStripMenuItem )( sender ) ).CheckState == System.Windows.Forms.CheckState.Checked ) {
                        foreach( ToolStripMenuItem l_objTS in this.m_ContextMenuAssetClass.Items ) {
                            l_objTS.Checked = true;
                        }
                        this.m_bIsAllSelected = true;
                        // The static flag makes the next menu built by any instance open with ALL
                        // checked.
                        CCommonFunctions.AllChecked = true;
                        return;
                    } else {
                        // ALL was just unchecked, so it counts as unchecked here. With all four
                        // class items still checked, nCountChecked is 4 and ALL is checked again,
                        // so ALL cannot be cleared on its own while every class is on.
                        foreach( ToolStripMenuItem l_objTS in this.m_ContextMenuAssetClass.Items ) {
                            if( l_objTS.CheckState == System.Windows.Forms.CheckState.Unchecked ) {
                                nCountNotChecked++;
                            } else {
                                nCountChecked++;
                            }
                        }
                        //Check for the condition if All individual menu items are checked then mark all checked
                        if(nCountChecked == this.m_ContextMenuAssetClass.Items.Count - 1) {
                            ((ToolStripMenuItem)(sender)).Checked = true;
                            this.m_bIsAllSelected = true;
                            return;
                        }
                        // Runs only when the block above did not re-check ALL, so m_bIsAllSelected
                        // ends false when ALL stays unchecked.
                        this.m_bIsAllSelected = false;
                        CCommonFunctions.AllChecked = false;
                        return;
                    }
                // Each class case sets its instance flag and its static flag together from the
                // item's new state.
                case "Equity":
                    if( ( ( ToolStripMenuItem )( sender ) ).CheckState == System.Windows.Forms.CheckState.Checked ) {
                        CCommonFunctions.Equity = this.m_bIsEquity = true;
                    } else {
                        CCommonFunctions.Equity = this.m_bIsEquity = false;
                        // Clearing ALL re-enters its else branch, which sets
                        // CCommonFunctions.AllChecked false there; the other three cases also
                        // clear that flag directly.
                        this.m_ToolStripMenuItemAll.Checked = false;
                    }
                    break;
                case "Cmdty":
                    if( ( ( ToolStripMenuItem )( sender ) ).CheckState == System.Windows.Forms.CheckState.Checked ) {
                        CCommonFunctions.Commodity = this.m_bIsCommodity = true;
                    } else {
                        CCommonFunctions.Commodity = this.m_bIsCommodity = false;
                        this.m_ToolStripMenuItemAll.Checked = false;
                        CCommonFunctions.AllChecked = false;
                    }
                    break;
                case "FX":
                    if( ( ( ToolStripMenuItem )( sender ) ).CheckState == System.Windows.Forms.CheckState.Checked ) {
                        CCommonFunctions.Forex = this.m_bIsForex = true;
                    } else {
                        CCommonFunctions.Forex = this.m_bIsForex = false;
                        this.m_ToolStripMenuItemAll.Checked = false;
                        CCommonFunctions.AllChecked = false;
                    }
                    break;
                case "MF":
                    if( ( ( ToolStripMenuItem )( sender ) ).CheckState == System.Windows.Forms.CheckState.Checked ) {
                        CCommonFunctions.MutualFund = this.m_bIsMutualFund = true;
                    } else {
                        CCommonFunctions.MutualFund = this.m_bIsMutualFund    = false;
                        this.m_ToolStripMenuItemAll.Checked = false;
                        CCommonFunctions.AllChecked = false;
                    }
                    break;
            }
            // Counts after the flags are updated, and the ALL item itself is counted.
            if(((ToolStripMenuItem)(sender)).Checked) {
                foreach(ToolStripMenuItem l_objTS in this.m_ContextMenuAssetClass.Items) {
                    if(l_objTS.CheckState == System.Windows.Forms.CheckState.Unchecked) {
                        nCountNotChecked++;
                    } else {
                        nCountChecked++;
                    }
                }
                //Check for the condition if All individual menu items are checked then mark all checked
                if(nCountChecked == this.m_ContextMenuAssetClass.Items.Count - 1 && !this.m_ToolStripMenuItemAll.Checked) {
                    // Example: with Equity, Cmdty and FX on, checking MF gives nCountChecked 4
                    // while ALL is off. ALL is then checked, which re-enters with ALL checked and
                    // sets AllChecked true.
                    this.m_ToolStripMenuItemAll.Checked=true;
                }
            } else {
                // If the item just unchecked was the last one on, all five count as unchecked and
                // the sender is checked again. Its case then re-enters and sets its flags back to
                // true, so at least one class stays selected.
                foreach(ToolStripMenuItem l_objTS in this.m_ContextMenuAssetClass.Items) {
                    if(l_objTS.CheckState == System.Windows.Forms.CheckState.Unchecked) {
                        nCountNotChecked++;
                    } else {
                        nCountChecked++;
                    }
                }
                //Unchecked All if any of the check item is unchecked
                if(nCountNotChecked > 0 && this.m_ToolStripMenuItemAll.Checked) {
                    // Clearing ALL re-enters its else branch, which finds at most three class
                    // items checked and sets both ALL flags false.
                    this.m_ToolStripMenuItemAll.Checked=false;
                }
                //Check the 'ALL' item if all other items un-checked
                if(nCountNotChecked == this.m_ContextMenuAssetClass.Items.Count) {
                    ((ToolStripMenuItem)(sender)).Checked = true;
                }
            }
        }

        /// <summary>
        /// Sets a public property by name through reflection, and ignores a name the control's type
        /// lacks. Off the UI thread it posts itself through BeginInvoke and returns before the
        /// value is set.
        /// </summary>
        public static void SetProperty( Control control, string prop, object val ) {
            if( control.GetType().GetProperty( prop ) != null ) {
                if (control.InvokeRequired) {
                    SetAnyProperty SetDelegate = new SetAnyProperty(SetProperty);
                    control.BeginInvoke(SetDelegate, new object[] { control, prop, val });
                }
                else {
                    control.GetType().GetProperty(prop).SetValue( control, val, null );
                }
            }
        }

        /// <summary>
        /// Builds a new menu on every call and disposes the previous one. Checked states are copied
        /// from the static CCommonFunctions flags before each CheckedChanged handler is attached,
        /// so setup triggers no ClickToolStripMenu calls.
        /// </summary>
        public void InitializeContextMenu( Point l_objPoint ) {
            if( this.m_ContextMenuAssetClass != null ) {
                this.m_ContextMenuAssetClass.Dispose();
            }
            this.m_ContextMenuAssetClass = new ContextMenuStrip();
            this.m_ToolStripMenuItemAll = new ToolStripMenuItem();
            this.m_ToolStripMenuItemEquity = new ToolStripMenuItem();
            this.m_ToolStripMenuItemCommodity = new ToolStripMenuItem();
            this.m_ToolStripMenuItemForex = new ToolStripMenuItem();
            this.m_ToolStripMenuItemMutualFund = new ToolStripMenuItem();
          
            this.m_ContextMenuAssetClass.Items.AddRange(new ToolStripItem[] 
				{
					this.m_ToolStripMenuItemAll, 
					this.m_ToolStripMenuItemEquity,
                    this.m_ToolStripMenuItemCommodity, 
                    this.m_ToolStripMenuItemForex, 
                    this.m_ToolStripMenuItemMutualFund
				});
            this.m_ToolStripMenuItemAll.Checked = CCommonFunctions.AllChecked;
            this.m_ToolStripMenuItemAll.CheckOnClick = true;
            this.m_ToolStripMenuItemAll.Name = "m_ToolStripMenuItemAll";
            this.m_ToolStripMenuItemAll.Size = new Size(152, 22);
            this.m_ToolStripMenuItemAll.Text = "ALL";
            this.m_ToolStripMenuItemAll.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemAll_CheckedChanged);
            this.m_ToolStripMenuItemEquity.CheckOnClick = true;
            this.m_ToolStripMenuItemEquity.Checked = CCommonFunctions.Equity;
            this.m_ToolStripMenuItemEquity.Name = "m_ToolStripMenuItemEquity";
            this.m_ToolStripMenuItemEquity.Size = new Size(152, 22);
            this.m_ToolStripMenuItemEquity.Text = "Equity";
            this.m_ToolStripMenuItemEquity.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemEquity_CheckedChanged);
            this.m_ToolStripMenuItemCommodity.Checked = CCommonFunctions.Commodity;
            this.m_ToolStripMenuItemCommodity.CheckOnClick = true;
            this.m_ToolStripMenuItemCommodity.Name = "m_ToolStripMenuItemCommodity";
            this.m_ToolStripMenuItemCommodity.Size = new Size(152, 22);
            this.m_ToolStripMenuItemCommodity.Text = "Cmdty";
            this.m_ToolStripMenuItemCommodity.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemCommodity_CheckedChanged);
            this.m_ToolStripMenuItemForex.Checked = CCommonFunctions.Forex;
            this.m_ToolStripMenuItemForex.CheckOnClick = true;
            this.m_ToolStripMenuItemForex.Name = "m_ToolStripMenuItemForex";
            this.m_ToolStripMenuItemForex.Size = new Size(152, 22);
            this.m_ToolStripMenuItemForex.Text = "FX";
            this.m_ToolStripMenuItemForex.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemForex_CheckedChanged);
            this.m_ToolStripMenuItemMutualFund.Checked = CCommonFunctions.MutualFund;
            this.m_ToolStripMenuItemMutualFund.CheckOnClick = true;
            this.m_ToolStripMenuItemMutualFund.Name = "m_ToolStripMenuItemMutualFund";
            this.m_ToolStripMenuItemMutualFund.Size = new Size(152, 22);
            this.m_ToolStripMenuItemMutualFund.Text = "MF";
            this.m_ToolStripMenuItemMutualFund.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemMutualFund_CheckedChanged);
            this.m_ContextMenuAssetClass.MouseLeave += new System.EventHandler(this.m_ContextMenuAssetClass_MouseLeave);
            // With AutoClose off, the menu stays open while several items are toggled; the
            // MouseLeave handler then disposes it.
            this.m_ContextMenuAssetClass.AutoClose = false;
            this.m_ContextMenuAssetClass.Visible = true;
            // l_objPoint is the click position relative to the button, so the menu opens where the
            // button was clicked.
            this.m_ContextMenuAssetClass.Show( m_btnAssetClasses, l_objPoint);
		}       

        /// <summary>
        /// The menu is disposed rather than hidden, so the next button click rebuilds it through
        /// InitializeContextMenu.
        /// </summary>
        private void m_ContextMenuAssetClass_MouseLeave( object sender, EventArgs e ) {
            this.m_ContextMenuAssetClass.Dispose();
        }

        /// <summary>
        /// Hides and closes the menu without disposing it.
        /// </summary>
        private void m_ContextMenuAssetClass_Leave( object sender, EventArgs e ) {
            this.m_ContextMenuAssetClass.Visible = false;
            this.m_ContextMenuAssetClass.Close();
        }

        /// <summary>
        /// Syncs items through the item named "All". When that item is the sender, every item
        /// copies its state. Otherwise that item is checked only when every other item is checked,
        /// and b_allChecked stops changing at the first unchecked one.
        /// </summary>
        private void tsmi_all_CheckStateChanged( object sender, EventArgs e ) {
			bool b_allChecked = true;
			
			bool excludeAll = ( ( ToolStripMenuItem ) sender ).Name == "All";
			foreach( ToolStripMenuItem menuItem in this.m_ContextMenuAssetClass.Items ) {
				if (excludeAll) {
					menuItem.Checked = ( ( ToolStripMenuItem ) m_ContextMenuAssetClass.Items[ "All" ] ).Checked;
				} else if( b_allChecked && menuItem.Name != "All" ) {
					 b_allChecked = menuItem.Checked;
				}
			}
			if (!excludeAll) ( ( ToolStripMenuItem ) m_ContextMenuAssetClass.Items[ "All" ] ).Checked = b_allChecked;
        }
        #endregion

        #region DropDown Control Events

        /// <summary>
        /// Right and middle clicks are ignored.
        /// </summary>
        private void m_btnAssetClasses_MouseClick( object sender, MouseEventArgs e ) {
            if( e.Button == MouseButtons.Left ) {
                Point l_objPoint = new Point( e.X, e.Y );
                this.InitializeContextMenu( l_objPoint );
            }
        }

        #region ListView Events
        /// <summary>
        /// Collapses the control to its 25-pixel single-line height unless focus moved to the text
        /// box, so moving between the two keeps the list open.
        /// </summary>
        private void m_ListViewSymbolDescr_Leave(Object sender, EventArgs e ) {
            if( !this.m_TxtBoxUniqueSymbol.Focused ) { 
                this.m_ListViewSymbolDescr.Visible = false;
                this.Height = 25;
            }
        }

        /// <summary>
        /// Key codes follow the Keys enum: 38 is Up, 13 is Enter and 27 is Escape.
        /// </summary>
        private void m_ListViewSymbolDescr_KeyDown(Object sender,KeyEventArgs e ) {
            //if cursor reaches the first item of listview and user presses UP key then focus will go to textbox
            if( this.m_ListViewSymbolDescr.SelectedIndices.Count > 0 && e.KeyValue == 38 && this.m_ListViewSymbolDescr.Items[ this.m_ListViewSymbolDescr.SelectedIndices[0] ].Index == 0 ) {
                this.m_TxtBoxUniqueSymbol.Focus();
                this.m_TxtBoxUniqueSymbol.BringToFront();
                this.m_TxtBoxUniqueSymbol.SelectAll();
            }
            //if ENTER key is pressed on listview then fire delegate
            if( e.KeyValue == 13 ) {
                try {
                    // The symbol is the row text, and the key is the row Name, which
                    // AddItemsInDropDownListView fills with the full descriptor string. Any
                    // failure in this block, such as no selection or no onEnterPressEvent
                    // subscriber, lands in the empty catch.
                    l_objQuickWatch.m_sSymbol = ( ( ListView )( sender ) ).SelectedItems[ 0 ].Text;
                    l_objQuickWatch.m_strKey = ( ( ListView )( sender ) ).SelectedItems[ 0 ].Name;
                    onEnterPressEvent( l_objQuickWatch );
                    // With a selection present the sender is never read, so the null arguments
                    // reach the SelectedIndices branch.
                    this.m_ListViewSymbolDescrChanged( null, null );
                } catch(Exception){
                    
                }
            }
            //if ESCAPE key is pressed on the listview then focus will return to textbox
            if( e.KeyValue == 27 ) {
                this.m_ListViewSymbolDescr.Visible = false;
                this.m_TxtBoxUniqueSymbol.Focus();
            }
        }

        /// <summary>
        /// Reads the selection by index and falls back to the sender's SelectedItems. With nothing
        /// selected that fallback throws, and the catch only hides the list. m_EventDataProcess
        /// fires before the text is updated, and onEnterPressEvent fires after.
        /// </summary>
        public void m_ListViewSymbolDescr_DoubleClick( object sender, EventArgs e ) {
            string l_strKey = "";
            string l_strVal = "";
            try {
                if( this.m_ListViewSymbolDescr.SelectedIndices.Count > 0 ) {
                    l_strKey = l_objQuickWatch.m_strKey = this.m_ListViewSymbolDescr.Items[ this.m_ListViewSymbolDescr.SelectedIndices[ 0 ] ].Name;
                    l_strVal = l_objQuickWatch.m_sSymbol = this.m_ListViewSymbolDescr.Items[ this.m_ListViewSymbolDescr.SelectedIndices[ 0 ] ].Text;
                } else {
                    l_strKey = l_objQuickWatch.m_strKey = ( ( ListView )( sender ) ).SelectedItems[ 0 ].Name;
                    l_strVal = l_objQuickWatch.m_sSymbol = ( ( ListView )( sender ) ).SelectedItems[ 0 ].Text; 
                }
                this.m_ListViewSymbolDescr.Visible = false;
                if( m_EventDataProcess != null ) {
                    m_EventDataProcess( l_strKey, l_strVal );
                }
                // TextChanged is detached while the chosen symbol is written, since the write
                // would otherwise clear and rebuild the list. A new delegate removes the existing
                // one because delegates to the same method and target compare equal.
                this.m_TxtBoxUniqueSymbol.TextChanged -= new System.EventHandler( this.m_TxtBoxUniqueSymbol_TextChanged ); 
                this.m_TxtBoxUniqueSymbol.Text = l_strVal;
                this.m_TxtBoxUniqueSymbol.Focus();
                this.m_TxtBoxUniqueSymbol.TextChanged += new System.EventHandler( this.m_TxtBoxUniqueSymbol_TextChanged );
                if( onEnterPressEvent != null ) {
                    onEnterPressEvent( l_objQuickWatch );
                }
            } catch (Exception){
                this.m_ListViewSymbolDescr.Visible = false;
            }
        }
        #region Snap Quote Widget
        /// <summary>
        /// Works like the double-click path, except that it does not raise onEnterPressEvent and
        /// does not hide the list in the catch. The list's Enter key calls it after raising
        /// onEnterPressEvent itself.
        /// </summary>
        public void m_ListViewSymbolDescrChanged( object sender, EventArgs e ) {
            string l_strKey = "";
            string l_strVal = "";
            try {
                if( this.m_ListViewSymbolDescr.SelectedIndices.Count > 0 ) {
                    l_strKey = l_objQuickWatch.m_strKey = this.m_ListViewSymbolDescr.Items[ this.m_ListViewSymbolDescr.SelectedIndices[ 0 ] ].Name;
                    l_strVal = l_objQuickWatch.m_sSymbol = this.m_ListViewSymbolDescr.Items[ this.m_ListViewSymbolDescr.SelectedIndices[ 0 ] ].Text;
                } else {
                    l_strKey = l_objQuickWatch.m_strKey = ( ( ListView )( sender ) ).SelectedItems[ 0 ].Name;
                    l_strVal = l_objQuickWatch.m_sSymbol = ( ( ListView )( sender ) ).SelectedItems[ 0 ].Text; 
                }
                this.m_ListViewSymbolDescr.Visible = false;
                if( m_EventDataProcess != null ) {
                    m_EventDataProcess( l_strKey, l_strVal );
                }
                this.m_TxtBoxUniqueSymbol.TextChanged -= new System.EventHandler( this.m_TxtBoxUniqueSymbol_TextChanged ); 
                this.m_TxtBoxUniqueSymbol.Text = l_strVal;
                this.m_TxtBoxUniqueSymbol.Focus();
                this.m_TxtBoxUniqueSymbol.TextChanged += new System.EventHandler( this.m_TxtBoxUniqueSymbol_TextChanged );
            } catch (Exception){
            }
        }

        #endregion

        //To display tooltip for Listview item
        private void m_ListViewSymbolDescr_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e) {
            // Tooltips appear because the designer sets ShowItemToolTips; the tip repeats the
            // symbol text for rows wider than the column.
            if (this.m_ListViewSymbolDescr.Items.Count > 0) {
                e.Item.ToolTipText =  e.Item.Text;                
            }
        }     

        private void m_ListViewSymbolDescr_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
           
        }
       #endregion
        #endregion
        
        #region TextBox Events

        /// <summary>
        /// Upper-cases letters as they are typed and blocks every key not listed by setting
        /// Handled. Example: 'q' (113) minus 32 is 81, which is 'Q'. Digits, capitals, backspace,
        /// space, ampersand, hyphen, point and six more characters given by raw codes pass through
        /// unchanged.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_KeyPress(object sender, KeyPressEventArgs e) {
            Int16 nKeyAscCode = (Int16)(e.KeyChar);
            Int32 i_my_Rec;
            if (nKeyAscCode >= CTerminalConstants.VAL_ASCII_a && nKeyAscCode <= CTerminalConstants.VAL_ASCII_z) {
                i_my_Rec = nKeyAscCode - 32;
                e.KeyChar = System.Convert.ToChar(i_my_Rec);
                e.Handled = false;
            } else if ((nKeyAscCode >= CTerminalConstants.VAL_ASCII_0 && nKeyAscCode <= CTerminalConstants.VAL_ASCII_9) ||
                        (nKeyAscCode >= CTerminalConstants.VAL_ASCII_A && nKeyAscCode <= CTerminalConstants.VAL_ASCII_Z) ||
                        (nKeyAscCode == CTerminalConstants.VAL_ASCII_BACKSPACE) || (nKeyAscCode == CTerminalConstants.VAL_ASCII_Ampersand) ||
                        (nKeyAscCode == CTerminalConstants.VAL_ASCII_Hifen) || (nKeyAscCode == CTerminalConstants.VAL_ASCII_Point) ||
                        (nKeyAscCode == CTerminalConstants.VAL_ASCII_Space) || (nKeyAscCode == 35) || (nKeyAscCode == 36) ||
                         (nKeyAscCode == 64) || (nKeyAscCode == 37) || (nKeyAscCode == 42) || (nKeyAscCode ==  33)) {
                e.Handled = false;
            } else {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Restores the placeholder when the box is left empty, matching the exact text that
        /// MouseClick clears.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_Leave( Object sender, EventArgs e ) {
            if( !this.m_ListViewSymbolDescr.Focused ) {
                this.m_ListViewSymbolDescr.Visible = false;
                this.Height = 25;
                if( this.m_TxtBoxUniqueSymbol.Text == "" ) {
                    this.m_TxtBoxUniqueSymbol.Text = "Symbol Search";
                }
            }
        }

        /// <summary>
        /// Clears only the exact placeholder, so a typed symbol stays when the box is clicked
        /// again. The list is shown with whatever rows it still holds.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_MouseClick( Object sender, MouseEventArgs e ) {
            this.m_ListViewSymbolDescr.BringToFront();
            if( this.m_TxtBoxUniqueSymbol.Text == "Symbol Search" ) {
                this.m_TxtBoxUniqueSymbol.Text = "";
                this.m_TxtBoxUniqueSymbol.BringToFront();
                this.SymbolSearchListView.Visible = true;
            }
        }

        private void m_TxtBoxUniqueSymbol_VisibleChanged(Object sender, EventArgs e) {
            this.m_TxtBoxUniqueSymbol.Focus();
        }

        /// <summary>
        /// The text is trimmed before use. Keys not handled here, including Right (39), do nothing.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_KeyDown(Object sender, KeyEventArgs e) {
            try {
                string l_strText = ((TextBox)(sender)).Text.Trim();
                SortedList l_sltSymbolDes = new SortedList();
                switch (e.KeyValue) {
                    case 38:
                    case 40:
                        // Up and Down either step through the matches or move focus into the list;
                        // see GetNextSymbol.
                        this.GetNextSymbol(l_strText, e.KeyValue);
                        break;
                    case 13:
                        // Enter tries the classes in a fixed order: Equity, commodity, forex, then
                        // mutual fund. It stops at the first class that returns matches, and it
                        // uses the per-instance flags, not the static ones that the live search
                        // uses. Only the Equity source is not checked with Count() first.
                        if (this.m_bIsEquity) {
                            CTerminalConstants.m_objSymbolDescrAllEquity.GetFilteredList(true, l_strText, ref l_sltSymbolDes);
                        }
                        if (l_sltSymbolDes.Count == 0 && this.m_bIsCommodity &&
                            CTerminalConstants.m_objSymbolDescrAllCommodity.Count() > 0) {
                            CTerminalConstants.m_objSymbolDescrAllCommodity.GetFilteredList(true, l_strText, ref l_sltSymbolDes);
                        }
                        if (l_sltSymbolDes.Count == 0 && this.m_bIsForex &&
                             CTerminalConstants.m_objSymbolDescrAllForex.Count() > 0) {
                            CTerminalConstants.m_objSymbolDescrAllForex.GetFilteredList(true, l_strText, ref l_sltSymbolDes);
                        }
                        if (l_sltSymbolDes.Count == 0 && this.m_bIsMutualFund &&
                            CTerminalConstants.m_objSymbolDescrAllMutualFund.Count() > 0) {
                            CTerminalConstants.m_objSymbolDescrAllMutualFund.GetFilteredList(true, l_strText, ref l_sltSymbolDes);
                        }
                        // Confirms only when some class matched and onEnterPressEvent has a
                        // subscriber. The key is the Name of the row whose text matches the whole
                        // typed symbol, or empty when the list has no such row.
                        if (l_sltSymbolDes.Count > 0 && onEnterPressEvent != null) {
                            l_objQuickWatch.m_sSymbol = ((TextBox)(sender)).Text.Trim();
                            if (this.m_ListViewSymbolDescr.FindItemWithText(l_objQuickWatch.m_sSymbol, false, 0, false) != null) {
                                l_objQuickWatch.m_strKey = this.m_ListViewSymbolDescr.FindItemWithText(l_objQuickWatch.m_sSymbol, false, 0, false).Name;
                            } else {
                                l_objQuickWatch.m_strKey = "";
                            }
                            this.m_ListViewSymbolDescr.Visible = false;
                            this.Height = 25;
                            onEnterPressEvent(l_objQuickWatch);
                        }
                        break;
                    // Escape collapses the list and selects the text for retyping.
                    case 27:
                        this.m_ListViewSymbolDescr.Visible = false;
                        this.Height = 25;
                        this.m_TxtBoxUniqueSymbol.SelectAll();
                        break;
                    case 39:
                        break;
                }
            } catch (Exception x) {
                CErrorLog.WriteLog("CLorvaDexPanelSymblSearch.cs", "m_TxtBoxUniqueSymbol_KeyDown()", " " + x.Message, 1);
            }
        }        

        /// <summary>
        /// Wired only for CFRMMARKETWATCH and CFrmQuickWatch in Load. A negative Delta acts like
        /// Down, a positive one like Up, and zero does nothing. The text is passed untrimmed.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_MouseWheel( object sender, MouseEventArgs e) {
            string l_strSymbol = ((TextBox)(sender)).Text;
            if( e.Delta < 0 ) { //when the wheel is  scrolled down
                this.GetNextSymbol(l_strSymbol, 40);
            } else if( e.Delta > 0 ) { //when the wheel is scrolled up
                this.GetNextSymbol(l_strSymbol, 38);
            }
        }

        /// <summary>
        /// Rebuilds the matches on every edit. It hides and clears the list, starts a new sorted
        /// list, and asks each loaded symbol source to add matches for the upper-cased text under
        /// the static CCommonFunctions class flags. Empty text, or the placeholder in any case,
        /// stops after the clear with an empty match list.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_TextChanged( object sender, EventArgs e ) {
            try {
                // Empty text collapses the control; the next line hides the list for any text.
                if( this.m_TxtBoxUniqueSymbol.Text.Length == 0 ) {
                    this.Height = 25;
                }
                this.m_ListViewSymbolDescr.Visible = false;
                this.m_ListViewSymbolDescr.Clear();
                string l_strText = this.m_TxtBoxUniqueSymbol.Text.ToString().ToUpper().Trim();
                this.m_objSortedListFilteredByAssetCls = new SortedList();
                if( ( l_strText == "" ) || ( l_strText == "Symbol Search".ToUpper() ) ) {
                    return;
                }
                //To search the symbol from all assets
                if (CTerminalConstants.m_objSymbolDescrAllEquity != null) {
                    // All four sources receive the same flags and the same target list, so their
                    // matches end up in one list sorted by symbol.
                    CTerminalConstants.m_objSymbolDescrAllEquity.GetList(l_strText, CCommonFunctions.Equity,
                   CCommonFunctions.Commodity, CCommonFunctions.Forex, CCommonFunctions.MutualFund, ref this.m_objSortedListFilteredByAssetCls);
                }
                if (CTerminalConstants.m_objSymbolDescrAllCommodity != null) {
                    CTerminalConstants.m_objSymbolDescrAllCommodity.GetList(l_strText, CCommonFunctions.Equity,
                   CCommonFunctions.Commodity, CCommonFunctions.Forex, CCommonFunctions.MutualFund, ref this.m_objSortedListFilteredByAssetCls);
                }
                if (CTerminalConstants.m_objSymbolDescrAllForex != null) {
                    CTerminalConstants.m_objSymbolDescrAllForex.GetList(l_strText, CCommonFunctions.Equity,
                       CCommonFunctions.Commodity, CCommonFunctions.Forex, CCommonFunctions.MutualFund, ref this.m_objSortedListFilteredByAssetCls);
                }
                if (CTerminalConstants.m_objSymbolDescrAllMutualFund != null) {
                    CTerminalConstants.m_objSymbolDescrAllMutualFund.GetList(l_strText, CCommonFunctions.Equity,
                   CCommonFunctions.Commodity, CCommonFunctions.Forex, CCommonFunctions.MutualFund, ref this.m_objSortedListFilteredByAssetCls);
                }
                // Builds and shows the list from the collected matches.
                this.AddItemsInDropDownListView();
            } catch (Exception SException) {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PANEL_SYMBOL_SEARCH, "m_TxtBoxUniqueSymbol_TextChanged()", SException.Message, 1);
            }
        }
        #endregion
        
        #region Private Support Functions
        /// <summary>
        /// Down with the list visible moves focus into the list and selects the first row. With the
        /// list hidden, Down and Up step to the next or previous key in the match list and wrap at
        /// both ends. Up with the list visible does nothing. Example: with keys A, B, C, text C
        /// plus Down gives A, and text A plus Up gives C. Text that is not a key leaves the box
        /// unchanged.
        /// </summary>
        private void GetNextSymbol(string f_strSymbol, int f_nKeyValue) {
            string l_strSymbol = f_strSymbol;
            string l_strNextSymbol = "";
            int l_nIndex = 0;
            switch (f_nKeyValue) {
                case 40: // down
                    if (m_ListViewSymbolDescr.Visible) {
                        m_ListViewSymbolDescr.Focus();
                        if (m_ListViewSymbolDescr.Items.Count > 0) {
                            m_ListViewSymbolDescr.Items[0].Selected = true;
                        }
                    } else {
                        if (l_strSymbol == "Symbol Search") {
                            return;
                        }
                        if (m_objSortedListFilteredByAssetCls.Count > 0 &&
                            m_objSortedListFilteredByAssetCls.Contains(l_strSymbol)) {
                            l_nIndex = m_objSortedListFilteredByAssetCls.IndexOfKey(l_strSymbol);
                            if (l_nIndex + 1 < m_objSortedListFilteredByAssetCls.Count) {
                                l_strNextSymbol = m_objSortedListFilteredByAssetCls.GetKey(l_nIndex + 1).ToString();
                            } else {
                                l_strNextSymbol = m_objSortedListFilteredByAssetCls.GetKey(0).ToString();
                            }
                        }
                    }
                    break;
                case 38: // up
                    if (!m_ListViewSymbolDescr.Visible) {
                        if (l_strSymbol == "Symbol Search") {
                            return;
                        }
                        if (m_objSortedListFilteredByAssetCls.Count > 0 &&
                            m_objSortedListFilteredByAssetCls.Contains(l_strSymbol)) {
                            l_nIndex = m_objSortedListFilteredByAssetCls.IndexOfKey(l_strSymbol);
                            // (l_nIndex - 1) < Count always holds here, so only index 0 takes the
                            // wrap branch.
                            if (l_nIndex != 0 && (l_nIndex - 1) < m_objSortedListFilteredByAssetCls.Count) {
                                l_strNextSymbol = m_objSortedListFilteredByAssetCls.GetKey(l_nIndex - 1).ToString();
                            } else {
                                l_strNextSymbol = m_objSortedListFilteredByAssetCls.GetKey((m_objSortedListFilteredByAssetCls.Count - 1)).ToString();
                            }
                        }
                    }
                    break;
            }
            if (l_strNextSymbol == null || l_strNextSymbol == "") {
                return;//if the arrow up/down key is pressed; if no symbol is there in the search textbox 
            }
            // The stepped symbol is written with TextChanged detached, so the match list is kept
            // for further steps.
            this.m_TxtBoxUniqueSymbol.TextChanged -= new System.EventHandler(this.m_TxtBoxUniqueSymbol_TextChanged);
            this.m_TxtBoxUniqueSymbol.Text = l_strNextSymbol;
            this.m_TxtBoxUniqueSymbol.TextChanged += new System.EventHandler(this.m_TxtBoxUniqueSymbol_TextChanged);
            this.m_ListViewSymbolDescr.Visible = false;
            this.m_TxtBoxUniqueSymbol.SelectAll();
        }
        #endregion

        #region AddItemsInDropDownListView
        #region NameValueToListView
        /// <summary>
        /// Fills the hidden list from the match list in key order, drops rows the host form
        /// excludes, and stops at fifty shown rows. It then sizes and shows the list.
        /// </summary>
        private void AddItemsInDropDownListView() {
            try {
                m_TxtBoxUniqueSymbol.Text.ToString().ToUpper().Trim();
                this.m_ListViewSymbolDescr.Width = m_nListviewWidth;         // by default, width of the lstView is 250
                this.m_ListViewSymbolDescr.Height = 0;
                // The text-change handler's Clear removed the column too, so it is added back on
                // each fill.
                this.m_ListViewSymbolDescr.Columns.Add(this.m_strColumnDescription);
                for (int l_nCount = 0; l_nCount < this.m_objSortedListFilteredByAssetCls.Count; l_nCount++) {
                    ListViewItem l_objLstVwItem = new ListViewItem();
                    // The row text is the symbol key, and the row Name is the whole descriptor
                    // string.
                    l_objLstVwItem.Text = this.m_objSortedListFilteredByAssetCls.GetKey(l_nCount).ToString();
                    string l_strDesc = this.m_objSortedListFilteredByAssetCls.GetByIndex(l_nCount).ToString();
                    l_objLstVwItem.Name = l_strDesc;// this is used to add Ticker Key in selected item of lstView
                    int l_nFilterCode = 1;
                    // A descriptor splits into '|' fields before "@@" and a code before ':' after
                    // it. Example: "3|1|500@@7:x" gives l_nInst 3, l_nType 1, l_nSymbol 500 and
                    // l_nFilterCode 7. A value without "@@", or with a non-numeric field, throws.
                    // The catch logs it, and the list stays hidden with the rows added so far.
                    string l_strExcptnCode = l_strDesc.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    l_strDesc = l_strDesc.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    l_nFilterCode = Convert.ToInt32(l_strExcptnCode.Split(':')[0]);
                    string[] l_strValue = l_strDesc.Split('|');
                    int l_nInst = Convert.ToInt32(l_strValue[0]);
                    int l_nType = Convert.ToInt32(l_strValue[1]);
                    int l_nSymbol = Convert.ToInt32(l_strValue[2]);
                    // Applies host-specific exclusions. A removed entry is also deleted from the
                    // match list, and l_nCount steps back so that the entry sliding into its slot
                    // is checked next. Entries past the fiftieth shown row are never checked and
                    // stay in the match list for GetNextSymbol.
                    if (this.m_objFormName != null) {
                        switch (this.m_objFormName.Name) {
                            // CFrmSelectChart drops only filter code 1000.
                            case "CFrmSelectChart":
                                if (l_nFilterCode == 1000) {
                                    this.m_objSortedListFilteredByAssetCls.Remove(l_objLstVwItem.Text);
                                    l_nCount--;
                                    continue;
                                }
                                break;                            
                            // CFrmGetQuotes keeps an entry only when all of these hold: its filter
                            // code is neither 1000 nor 2; l_nInst is not 42; it is not l_nInst 2
                            // or 9 with l_nType 2; and l_nSymbol is not in
                            // m_objMBSymbolsHashTable.
                            case "CFrmGetQuotes":
                                if (!(l_nFilterCode != 1000 && l_nFilterCode != 2 && l_nInst != 42 &&
                                    !((l_nInst == 2 || l_nInst == 9) && l_nType == 2) &&
                                    !CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nSymbol))) {
                                    this.m_objSortedListFilteredByAssetCls.Remove(l_objLstVwItem.Text);
                                    l_nCount--;
                                    continue;
                                }
                                break;
                            // CFrmMarketDepth drops the listed l_nInst values, drops l_nInst 2
                            // with l_nType 2, and drops any entry that fails the same filter-code
                            // and hash-table test as CFrmGetQuotes.
                            case "CFrmMarketDepth":
                                if (l_nInst == 4 || l_nInst == 47 || l_nInst == 42 || l_nInst == 17 || l_nInst == 12 ||
                                    l_nInst == 28 || l_nInst == 9 || l_nInst == 43 || (l_nInst == 2 && l_nType == 2) ||
                                    !(l_nFilterCode != 1000 && l_nFilterCode != 2 &&
                                    !CCommonFunctions.m_objMBSymbolsHashTable.Contains(l_nSymbol))) {
                                    this.m_objSortedListFilteredByAssetCls.Remove(l_objLstVwItem.Text);
                                    l_nCount--;
                                    continue;
                                }
                                break;
                        }
                    }
                    this.m_ListViewSymbolDescr.Items.Add(l_objLstVwItem);

                    // A same-sized copy of the current font is applied for each added row. The
                    // ImageList height becomes that font's height plus six, and the sizing below
                    // reads this height.
                    Font newFont = new Font(this.m_ListViewSymbolDescr.Font.FontFamily, (float)this.m_ListViewSymbolDescr.Font.Size,
                                                        this.m_ListViewSymbolDescr.Font.Style);
                    this.m_ImageList.ImageSize = new Size(1, (this.m_nExtraSpacesInListView + newFont.Height));

                    Font objPreviousFont = this.m_ListViewSymbolDescr.Font;
                    this.m_ListViewSymbolDescr.Font = newFont;
                    // The list keeps one of the two (.NET keeps its own font when the new one equals
                    // it); the other is released.
                    if (!ReferenceEquals(this.m_ListViewSymbolDescr.Font, newFont)) {
                        newFont.Dispose();
                    }
                    else {
                        objPreviousFont.Dispose();
                    }
                    // display only the first items up to the maximum count
                    if (this.m_ListViewSymbolDescr.Items.Count >= this.m_nListviewMaxItemCount) {
                        // Stops the fill once fifty rows are shown.
                        break;
                    }
                }
                // When every match was filtered out, the control collapses to the single-line
                // height.
                if (this.m_ListViewSymbolDescr.Items.Count == 0) {
                    this.m_ListViewSymbolDescr.Visible = false;
                    this.Height = 25;
                    return;
                }
                this.m_ListViewSymbolDescr.Visible = true;
                this.m_ListViewSymbolDescr.BringToFront();
                // The list height is rows times the ImageList height plus 25, and the control adds
                // 30 to that. Example: with a 15-pixel font height, rows are 21 pixels, so 5 rows
                // give 130 and a control of 160.
                this.m_ListViewSymbolDescr.Height = ((this.m_ListViewSymbolDescr.Items.Count * this.m_ImageList.ImageSize.Height) + 25);
                this.Height = this.m_ListViewSymbolDescr.Height + 30;

                // The cap is the parent form's height minus 103 and the label height, or minus 60
                // and the label height on CFrmQuickWatch. Example: a 400-pixel form with a
                // 20-pixel label caps the list at 277.
                int l_nMaxLstViewHeight = this.ParentForm.Height - (103 + this.LabelHeight_ParentForm);
                if (this.m_objFormName != null) {
                    if (this.m_objFormName.Name == "CFrmQuickWatch") {
                        l_nMaxLstViewHeight = this.ParentForm.Height - (60 + this.LabelHeight_ParentForm);
                    }
                    if (this.m_objFormName.Name == "CFrmMarketDepth") {
                        // CFrmMarketDepth places the list below the 22-pixel text row, moved down
                        // further by the label height.
                        this.SymbolSearchListView.Location = new Point(this.SymbolSearchListView.Location.X, 22 + this.LabelHeight_ParentForm);
                    }
                }
               
                // Column width is estimated at 11 pixels per character for long symbols. Example:
                // a 30-character longest row gives 330 pixels, while 25 characters or fewer keeps
                // 200.
                int l_nMaximumColumnWidth = 0;
                
                for (int li = 0; li < this.m_ListViewSymbolDescr.Items.Count; li++) {
                    // Each pass keeps the larger value, so it ends as the text length of the
                    // longest item.
                    l_nMaximumColumnWidth = Math.Max(l_nMaximumColumnWidth, this.m_ListViewSymbolDescr.Items[li].Text.Length);
                }

                if (l_nMaximumColumnWidth > 25) {
                    this.m_ListViewSymbolDescr.Columns[0].Width = l_nMaximumColumnWidth * 11;
                } else {
                    this.m_ListViewSymbolDescr.Columns[0].Width = this.m_nListviewColumnWidth;
                }
                // The height cap is applied last, and the control height is then recomputed from
                // the capped list height.
                if (this.m_ListViewSymbolDescr.Height > l_nMaxLstViewHeight) {
                    this.m_ListViewSymbolDescr.Height = l_nMaxLstViewHeight;
                    this.Height = this.m_ListViewSymbolDescr.Height + 30;
                }
            } catch (Exception SException) {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PANEL_SYMBOL_SEARCH, "AddItemsInDropDownListView()", SException.Message, 1);
            }
        }
        #endregion
        #endregion
    }
}
