/*
 * Gives a host form a type-ahead symbol picker. Typed text is upper-cased and matched against the
 * shared symbol tables in CCommonFunctions for the asset classes ticked in a context menu, and the
 * matches appear in a drop-down ListView of at most 50 rows. ClickToolStripMenu keeps the six menu
 * items and the m_bIs* flags in step, and the TextChanged handler uses those flags to rebuild
 * m_objSortedListFilteredByAssetCls. AddItemsInDropDownListView prunes that list for the host form
 * and shows it, and GetNextSymbol later cycles through it on arrow keys or the mouse wheel. A
 * pick, by double-click, Enter in the list or Enter on an exact match in the box, is reported
 * through m_EventDataProcess.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel.Properties;

namespace FennoRel
{
    /// <summary>
    /// CTickerPlantPanelSymblSearch = CTickerPlantPanelSymblSearch is a UserControl with a textbox for symbol search and a listview showing the matching symbols.<br></br>
    /// 									In this control you are able to select list entries, filtered by the asset classes chosen in the context menu.
    /// 									For the convenient use, a toolTip will show the content of the listview, after the mouse move over.
    /// </summary>
    public partial class CTickerPlantPanelSymblSearch : UserControl
    {
        #region Members

        /// <summary>
        /// Passed as the source name to every CErrorLog.WriteLog call in this class.
        /// </summary>
        public const string TERMINAL_FILE_NAME_PANEL_SYMBOL_SEARCH = "TickerPlantPanelSymblSearch.cs";
        /// <summary>
        /// Set only by the titled constructor; "FrmForexQuote" puts the control in a forex-only
        /// mode that hides the asset-class menu and searches with the forex flag alone.
        /// </summary>
        private   string m_strTitle = "";
        /// <summary>
        /// Padding added to the font height to get one row height; with a font height of 15 a row
        /// counts as 21 pixels.
        /// </summary>
        private short m_nExtraSpacesInListView = 6;
        /// <summary>
        /// Drop-down width and its single column width, reapplied on every rebuild because
        /// ListView.Clear in TextChanged removes the column too.
        /// </summary>
        private  int m_nListviewWidth = 470;
        private int m_nListviewColumnWidth = 449;
        /// <summary>
        /// Cap on rows shown; the fill loop stops once the list holds this many items.
        /// </summary>
        private int m_nListviewMaxItemCount = 50;
        private string m_strColumnDescription = "Description";

        /// <summary>
        /// Mirrors of the menu check marks, written only by ClickToolStripMenu and read when a
        /// search runs.
        /// </summary>
        private bool m_bIsAllSelected = false;
        private bool m_bIsEquity = false;
        private bool m_bIsCommodity = false;
        private bool m_bIsForex = false;
        private bool m_bIsInsurance = false;
        private bool m_bIsMutualFund = false;
        /// <summary>
        /// Extra vertical offset supplied by the host form, used when capping the drop-down height
        /// and when placing it on CFrmMarketDepth.
        /// </summary>
        private int m_nLabelHeight_ParentForm = 0;
        /// <summary>
        /// Host form whose Name picks the per-form layout and filtering; it is read again in Load
        /// because the control has no parent form while its constructor runs.
        /// </summary>
        private Form m_objFormName = null;
        /// <summary>
        /// Result of the latest search, keyed by display text; TextChanged replaces it,
        /// AddItemsInDropDownListView removes filtered entries from it, and GetNextSymbol steps
        /// through its keys.
        /// </summary>
        private SortedList m_objSortedListFilteredByAssetCls = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor: wires the handlers and then ticks the asset classes stored in
        /// CCommonFunctions.UniqueSymbolPrefrdAsstCls, falling back to ALL.
        /// </summary>
        public CTickerPlantPanelSymblSearch()
        {
            InitializeComponent();

            m_objFormName = this.ParentForm;
            // Handlers must be attached before the preference below is applied, because setting
            // Checked fires CheckedChanged, and only then does ClickToolStripMenu update the
            // m_bIs* flags; the FX, Insurance and MF handlers are already attached by
            // InitializeComponent.
            m_TxtBoxUniqueSymbol.TextChanged += new EventHandler(m_TxtBoxUniqueSymbol_TextChanged);
            m_TxtBoxUniqueSymbol.MouseClick += new MouseEventHandler(m_TxtBoxUniqueSymbol_MouseClick);
            m_TxtBoxUniqueSymbol.Leave += new EventHandler(m_TxtBoxUniqueSymbol_Leave);
            m_TxtBoxUniqueSymbol.KeyDown += new KeyEventHandler(m_TxtBoxUniqueSymbol_KeyDown);
            m_TxtBoxUniqueSymbol.KeyPress += new KeyPressEventHandler(m_TxtBoxUniqueSymbol_KeyPress);
            m_TxtBoxUniqueSymbol.VisibleChanged += new EventHandler(m_TxtBoxUniqueSymbol_VisibleChanged);
            m_ListViewSymbolDescr.DoubleClick += new EventHandler(m_ListViewSymbolDescr_DoubleClick);
            m_ListViewSymbolDescr.KeyDown += new KeyEventHandler(m_ListViewSymbolDescr_KeyDown);
            m_ListViewSymbolDescr.Leave += new EventHandler(m_ListViewSymbolDescr_Leave);
            m_ListViewSymbolDescr.ItemMouseHover += new ListViewItemMouseHoverEventHandler(m_ListViewSymbolDescr_ItemMouseHover);
            m_ListViewSymbolDescr.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(m_ListViewSymbolDescr_ItemSelectionChanged);
            m_btnAssetClasses.MouseClick += new MouseEventHandler(m_btnAssetClasses_MouseClick);
            m_ContextMenuAssetClasses.MouseLeave += new EventHandler(m_ContextMenuAssetClasses_MouseLeave);
            m_ToolStripMenuItemAll.CheckedChanged += new EventHandler(m_ToolStripMenuItemAll_CheckedChanged);
            m_ToolStripMenuItemEquity.CheckedChanged += new EventHandler(m_ToolStripMenuItemEquity_CheckedChanged);
            m_ToolStripMenuItemCommodity.CheckedChanged += new EventHandler(m_ToolStripMenuItemCommodity_CheckedChanged);
            this.Load += new EventHandler(CTickerPlantPanelSymblSearch_Load);
            string strUniqueSymbolPrefrdAsstCls = CCommonFunctions.UniqueSymbolPrefrdAsstCls;
            // The stored preference is a '|'-separated list; a non-empty value without any '|'
            // just selects ALL.
            if (strUniqueSymbolPrefrdAsstCls != "")
            {
                string[] strAssetClassLists;
                if (strUniqueSymbolPrefrdAsstCls.Contains("|".ToString()))
                {
                    strAssetClassLists = strUniqueSymbolPrefrdAsstCls.Split(new  char[]  {'|'});
                    for (int nIndex = 0; nIndex < strAssetClassLists.Length; nIndex++)
                    {
                        // Each non-empty piece must be an integer, "True" or "False"; empty
                        // pieces, such as the one after a trailing '|', are skipped.
                        if (strAssetClassLists[nIndex].ToString() != null && strAssetClassLists[nIndex].ToString() != "")
                        {
                            // A "True" piece becomes "1" and a "False" piece becomes "0", and both
                            // tick ALL, which also ticks every other item.
                            if (strAssetClassLists[nIndex] == "True")
                            {
                                strAssetClassLists[nIndex] = strAssetClassLists[nIndex].Replace("True", 1.ToString());
                                this.m_ToolStripMenuItemAll.Checked = true;
                            }
                            if (strAssetClassLists[nIndex] == "False")
                            {
                                strAssetClassLists[nIndex] = strAssetClassLists[nIndex].Replace("False", 0.ToString());
                                this.m_ToolStripMenuItemAll.Checked = true;
                            }

                            // The numbers map to menu positions, so "1|3" ticks Equity and FX; any
                            // other number ticks ALL.
                            switch (Convert.ToInt32(strAssetClassLists[nIndex]))
                            {
                                case 0: this.m_ToolStripMenuItemAll.Checked = true; 
                                    break;
                                 case 1:  this.m_ToolStripMenuItemEquity.Checked = true; 
                                    break;
                                case 2: this.m_ToolStripMenuItemCommodity.Checked = true; 
                                    break;
                                case 3:  this.m_ToolStripMenuItemForex.Checked = true; 
                                    break;
                                 case 4: this.m_ToolStripMenuItemInsurance.Checked = true; 
                                    break;
                                case 5: this.m_ToolStripMenuItemMutualFund.Checked = true;
                                    break;
                                default: this.m_ToolStripMenuItemAll.Checked = true; 
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    this.m_ToolStripMenuItemAll.Checked = true;
                }
            }
            else
            {
                this.m_ToolStripMenuItemAll.Checked = true;
            }
        }

        /// <summary>
        /// Same setup as the default constructor, except that it records the forex-only title and,
        /// when no preference is stored, ticks FX instead of ALL.
        /// </summary>
        public CTickerPlantPanelSymblSearch(string f_strTitle)
        {
            // Only this exact title is kept; any other value leaves the control in its normal
            // mode.
            if (f_strTitle == "FrmForexQuote")
            {
                m_strTitle = "FrmForexQuote";
            }
            else
            {
                m_strTitle = "";
            }

            InitializeComponent();

            m_objFormName = this.ParentForm;
            m_TxtBoxUniqueSymbol.TextChanged += new EventHandler(m_TxtBoxUniqueSymbol_TextChanged);
            m_TxtBoxUniqueSymbol.MouseClick += new MouseEventHandler(m_TxtBoxUniqueSymbol_MouseClick);
            m_TxtBoxUniqueSymbol.Leave += new EventHandler(m_TxtBoxUniqueSymbol_Leave);
            m_TxtBoxUniqueSymbol.KeyDown += new KeyEventHandler(m_TxtBoxUniqueSymbol_KeyDown);
            m_TxtBoxUniqueSymbol.KeyPress += new KeyPressEventHandler(m_TxtBoxUniqueSymbol_KeyPress);
            m_TxtBoxUniqueSymbol.VisibleChanged += new EventHandler(m_TxtBoxUniqueSymbol_VisibleChanged);
            m_ListViewSymbolDescr.DoubleClick += new EventHandler(m_ListViewSymbolDescr_DoubleClick);
            m_ListViewSymbolDescr.KeyDown += new KeyEventHandler(m_ListViewSymbolDescr_KeyDown);
            m_ListViewSymbolDescr.Leave += new EventHandler(m_ListViewSymbolDescr_Leave);
            m_ListViewSymbolDescr.ItemMouseHover += new ListViewItemMouseHoverEventHandler(m_ListViewSymbolDescr_ItemMouseHover);
            m_ListViewSymbolDescr.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(m_ListViewSymbolDescr_ItemSelectionChanged);
            m_btnAssetClasses.MouseClick += new MouseEventHandler(m_btnAssetClasses_MouseClick);
            m_ContextMenuAssetClasses.MouseLeave += new EventHandler(m_ContextMenuAssetClasses_MouseLeave);
            m_ToolStripMenuItemAll.CheckedChanged += new EventHandler(m_ToolStripMenuItemAll_CheckedChanged);
            m_ToolStripMenuItemEquity.CheckedChanged += new EventHandler(m_ToolStripMenuItemEquity_CheckedChanged);
            m_ToolStripMenuItemCommodity.CheckedChanged += new EventHandler(m_ToolStripMenuItemCommodity_CheckedChanged);
            this.Load += new EventHandler(CTickerPlantPanelSymblSearch_Load);
            string strUniqueSymbolPrefrdAsstCls = CCommonFunctions.UniqueSymbolPrefrdAsstCls;
            if (strUniqueSymbolPrefrdAsstCls != "")
            {
                string[] strAssetClassLists;
                if (strUniqueSymbolPrefrdAsstCls.Contains("|".ToString()))
                {
                    strAssetClassLists = strUniqueSymbolPrefrdAsstCls.Split(new char[] { '|' });
                    for (int nIndex = 0; nIndex < strAssetClassLists.Length; nIndex++)
                    {
                        if (strAssetClassLists[nIndex].ToString() != null && strAssetClassLists[nIndex].ToString() != "")
                        {
                            if (strAssetClassLists[nIndex] == "True")
                            {
                                strAssetClassLists[nIndex] = strAssetClassLists[nIndex].Replace("True", 1.ToString());
                                this.m_ToolStripMenuItemAll.Checked = true;
                            }
                            if (strAssetClassLists[nIndex] == "False")
                            {
                                strAssetClassLists[nIndex] = strAssetClassLists[nIndex].Replace("False", 0.ToString());
                                this.m_ToolStripMenuItemAll.Checked = true;
                            }

                            switch (Convert.ToInt32(strAssetClassLists[nIndex]))
                            {
                                case 0: this.m_ToolStripMenuItemAll.Checked = true;
                                    break;
                                case 1: this.m_ToolStripMenuItemEquity.Checked = true;
                                    break;
                                case 2: this.m_ToolStripMenuItemCommodity.Checked = true;
                                    break;
                                case 3: this.m_ToolStripMenuItemForex.Checked = true;
                                    break;
                                case 4: this.m_ToolStripMenuItemInsurance.Checked = true;
                                    break;
                                case 5: this.m_ToolStripMenuItemMutualFund.Checked = true;
                                    break;
                                default: this.m_ToolStripMenuItemAll.Checked = true;
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    this.m_ToolStripMenuItemAll.Checked = true;
                }
            }
            else
            {
                // With no stored preference this constructor starts with FX ticked, not ALL.
                this.m_ToolStripMenuItemForex.Checked = true;
            }
        }

       
        #endregion

        #region Public Properties

        /// <summary>
        /// Exposes the inner search box so the host form can read or style it directly.
        /// </summary>
        public TextBox SymbolSearchTextBox
        {
            get { return m_TxtBoxUniqueSymbol; }
        }

        /// <summary>
        /// Exposes the drop-down list; AddItemsInDropDownListView also repositions it through this
        /// property.
        /// </summary>
        public ListView SymbolSearchListView
        {
            get { return m_ListViewSymbolDescr; }
        }

        #endregion

        #region Public Delegates

        /// <summary>
        /// Raised with the sorted-list value of the chosen entry first and its display text second,
        /// both from a list pick and from Enter on an exact match.
        /// </summary>
        public delegate void m_DelDataProcess(string f_strKey, string f_strSymbol);
        public event m_DelDataProcess m_EventDataProcess;


        /// <summary>
        /// Set by the host form before searches run, since the height cap and the CFrmMarketDepth
        /// placement add it in.
        /// </summary>
        public int LabelHeight_ParentForm
        {
            get { return m_nLabelHeight_ParentForm; }
            set { m_nLabelHeight_ParentForm = value; }
        }
        #endregion

        #region Form Events

        /// <summary>
        /// ParentForm is only known once the control is placed, so the host-specific tweaks happen
        /// here: the wheel stepping on CfrmMarketWatch, and a narrower layout on CFrmGetQuotes.
        /// </summary>
        private void CTickerPlantPanelSymblSearch_Load(object sender, EventArgs e)
        {
            m_objFormName = this.ParentForm;
            if (m_objFormName != null)
            {
                switch (m_objFormName.Name)
                {
                    case "CfrmMarketWatch":
                        m_TxtBoxUniqueSymbol.MouseWheel += new MouseEventHandler(m_TxtBoxUniqueSymbol_MouseWheel);
                        break;
                    case "CFrmGetQuotes":
                        m_btnAssetClasses.Location = new System.Drawing.Point(1, m_btnAssetClasses.Location.Y);
                        m_TxtBoxUniqueSymbol.Width = 229;
                        break;
                    default:
                        break;
                }
            }  
        }

        /// <summary>
        /// All six CheckedChanged handlers funnel into ClickToolStripMenu, including changes made
        /// in code, so a check set there re-enters it.
        /// </summary>
        private void m_ToolStripMenuItemAll_CheckedChanged(object sender, EventArgs e)
        {
            ClickToolStripMenu(sender);
        }

        private void m_ToolStripMenuItemEquity_CheckedChanged(object sender, EventArgs e)
        {
            ClickToolStripMenu(sender);
        }

        private void m_ToolStripMenuItemCommodity_CheckedChanged(object sender, EventArgs e)
        {
            ClickToolStripMenu(sender);
        }

        private void m_ToolStripMenuItemForex_CheckedChanged(object sender, EventArgs e)
        {
            ClickToolStripMenu(sender);
        }

        private void m_ToolStripMenuItemInsurance_CheckedChanged(object sender, EventArgs e)
        {
            ClickToolStripMenu(sender);
        }

        private void m_ToolStripMenuItemMutualFund_CheckedChanged(object sender, EventArgs e)
        {
            ClickToolStripMenu(sender);
        }

        /// <summary>
        /// The menu is opened with AutoClose off so it stays up while items are toggled; leaving it
        /// with the mouse turns AutoClose back on and closes it.
        /// </summary>
        private void m_ContextMenuAssetClasses_MouseLeave(object sender, EventArgs e)
        {
            m_ContextMenuAssetClasses.AutoClose = true;
            m_ContextMenuAssetClasses.Close();
        }

        /// <summary>
        /// Keeps the menu consistent. Ticking ALL ticks every item. Ticking the last unticked class
        /// ticks ALL as well. Unticking any class unticks ALL. Unticking the only ticked item ticks
        /// it again, so at least one item always stays ticked. Branches are chosen by item Text, so
        /// renaming a menu caption silently stops its flag from updating.
        /// </summary>
        private void ClickToolStripMenu(object sender)
        { 
            int nEnabled = 0;
            int nUnChecked = 0;
            switch (((ToolStripMenuItem)sender).Text)
            {
                case "ALL":
                    if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                    {
                        // Every item is cast to ToolStripMenuItem here and in the loops below, so
                        // the menu may hold only such items.
                        foreach (ToolStripMenuItem  objToolStripMenuItem in m_ContextMenuAssetClasses.Items)
                        {
                            objToolStripMenuItem.Checked = true;
                        }
                        // ALL returns early, so the shared counting below never runs for it; each
                        // class ticked by the loop above updates its own flag through its own
                        // handler.
                        this.m_bIsAllSelected = true;
                    }
                    else
                    {
                        foreach (ToolStripMenuItem objToolStripMenuItem in m_ContextMenuAssetClasses.Items)
                        {
                            if (objToolStripMenuItem.CheckState == CheckState.Unchecked)
                            {
                                nUnChecked++;
                            }
                            else
                            {
                                nEnabled++; ;
                            }
                        }
                        // Unticking ALL while all five classes are still ticked turns it straight
                        // back on; ALL only ends up unticked after some class is unticked.
                        if (nEnabled == m_ContextMenuAssetClasses.Items.Count - 1)
                        {
                            ((ToolStripMenuItem)sender).Checked = true;
                        }
                        this.m_bIsAllSelected = false;
                    }
                    return;
                case "Equity":
                    if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                    {
                        this.m_bIsEquity = true;
                    }
                    else
                    {
                        this.m_bIsEquity = false;
                    }
                    break;
                case "Cmdty":
                    if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                    {
                        this.m_bIsCommodity = true;
                    }
                    else
                    {
                        this.m_bIsCommodity = false;
                    }
                    break;
                case "FX":
                    if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                    {
                        this.m_bIsForex = true;
                    }
                    else
                    {
                        this.m_bIsForex = false;
                    }
                    break;
                case "Insurance":

                    if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                    {
                        this.m_bIsInsurance = true;
                    }
                    else
                    {
                        this.m_bIsInsurance = false;
                    }
                    break;
                case "MF":
                    if (((ToolStripMenuItem)sender).CheckState == CheckState.Checked)
                    {
                        this.m_bIsMutualFund = true;
                    }
                    else
                    {
                        this.m_bIsMutualFund = false;
                    }
                    break;
                default:
                    break;
            }

            // Counting covers all six items, ALL included, so with five classes ticked and ALL not
            // ticked nEnabled is 5, which equals Count - 1 and ticks ALL.
            if (((ToolStripMenuItem)sender).Checked == true)
            {
                foreach (ToolStripMenuItem  objToolStripMenuItem in m_ContextMenuAssetClasses.Items)
                {
                    if (objToolStripMenuItem.CheckState == CheckState.Unchecked)
                    {
                        nUnChecked++;
                    }
                    else
                    {
                        nEnabled++; ;
                    }
                }
                if (nEnabled == m_ContextMenuAssetClasses.Items.Count - 1)
                {
                    if (this.m_ToolStripMenuItemAll.Checked == false)
                    {
                        this.m_ToolStripMenuItemAll.Checked = true;
                    }
                }
            }
            else
            {
                foreach (ToolStripMenuItem objToolStripMenuItem in m_ContextMenuAssetClasses.Items)
                {
                    if (objToolStripMenuItem.CheckState == CheckState.Unchecked)
                    {
                        nUnChecked++;
                    }
                    else
                    {
                        nEnabled++; ;
                    }
                }
                // Any unticked item clears ALL; that uncheck re-enters this method through the ALL
                // handler, which then finds fewer than five classes ticked and leaves ALL off.
                if (nUnChecked > 0)
                {
                    if ( this.m_ToolStripMenuItemAll.Checked == true)
                    {
                        this.m_ToolStripMenuItemAll.Checked = false;
                    }
                }
                // Six unticked items means the user just unticked the only remaining class, so
                // that sender is ticked again.
                if (nUnChecked == m_ContextMenuAssetClasses.Items.Count)
                {
                    ((ToolStripMenuItem)sender).Checked = true;
                }
            }
        }


        /// <summary>
        /// Left click opens the asset-class menu at the click point relative to the button; in
        /// forex-only mode it keeps the menu hidden so the FX choice cannot be changed.
        /// </summary>
        private void m_btnAssetClasses_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_strTitle == "FrmForexQuote")
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_ContextMenuAssetClasses.AutoClose = false;
                    Point location = new Point(e.X, e.Y);
                    m_ContextMenuAssetClasses.Visible = false;
                }
            }
            else
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_ContextMenuAssetClasses.AutoClose = false;
                    Point location = new Point(e.X, e.Y);
                    m_ContextMenuAssetClasses.Visible = true;
                    m_ContextMenuAssetClasses.Show(m_btnAssetClasses, location);
                }
            }
        }

        #region Search for Prefered Symbol
        /// <summary>
        /// The list hides when focus leaves it, unless focus went back to the search box, so moving
        /// between the two keeps it open.
        /// </summary>
        private void m_ListViewSymbolDescr_Leave(object sender, EventArgs e)
        {
            if (!this.m_TxtBoxUniqueSymbol.Focused)
            {
                m_ListViewSymbolDescr.Visible = false;
            }
        }

        /// <summary>
        /// Up on the first row hands focus back to the search box with its text selected, so the
        /// user can type again straight away.
        /// </summary>
        private void m_ListViewSymbolDescr_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_ListViewSymbolDescr.SelectedIndices.Count > 0)
            {
                if (e.KeyValue == (int)Keys.Up)
                {
                    if (m_ListViewSymbolDescr.Items[m_ListViewSymbolDescr.SelectedIndices[0]].Index == 0)
                    {
                        this.m_TxtBoxUniqueSymbol.Focus();
                        m_TxtBoxUniqueSymbol.SelectAll();
                    }
                }
            }
            #region KeyPress Handling Enter
            if (e.KeyValue == (int)Keys.Enter)
            {
                // Enter picks the selected row exactly as a double-click does; the null arguments
                // are not read there.
                m_ListViewSymbolDescr_DoubleClick(null, null);
            }
            #endregion KeyPress Handling Enter
            #region KeyPress  Escape
            else if (e.KeyValue == 27)
            {
                m_ListViewSymbolDescr.Visible = false;
                this.m_TxtBoxUniqueSymbol.Focus();
            }
            #endregion KeyPress Escape
        }

        /// <summary>
        /// Reports the selected row through m_EventDataProcess and copies its text into the box;
        /// with no selection it does nothing.
        /// </summary>
        private void m_ListViewSymbolDescr_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (m_ListViewSymbolDescr.SelectedIndices.Count > 0)
                {
                    m_ListViewSymbolDescr.Visible = false;
                    // Row Name holds the sorted-list value and row Text holds its key, as set in
                    // AddItemsInDropDownListView.
                    string strUniqueSymbol = m_ListViewSymbolDescr.Items[m_ListViewSymbolDescr.SelectedIndices[0]].Name;
                    string strDescription = m_ListViewSymbolDescr.Items[m_ListViewSymbolDescr.SelectedIndices[0]].Text;
                    if (m_EventDataProcess != null) m_EventDataProcess(strUniqueSymbol, strDescription);
                    // TextChanged is detached while the chosen text is written, or the write would
                    // start a new search and reopen the list.
                    this.m_TxtBoxUniqueSymbol.TextChanged -= new EventHandler(m_TxtBoxUniqueSymbol_TextChanged);
                    m_TxtBoxUniqueSymbol.Text = strDescription;
                    this.m_TxtBoxUniqueSymbol.Focus();
                    this.m_TxtBoxUniqueSymbol.TextChanged += new EventHandler(m_TxtBoxUniqueSymbol_TextChanged);
                }
            }
            catch (Exception objException)
            {
                m_ListViewSymbolDescr.Visible = false;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PANEL_SYMBOL_SEARCH, "m_ListViewSymbolDescr_DoubleClick()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Row tooltips are on in the designer, so each hovered row shows its full text, which
        /// helps when a description is wider than the column.
        /// </summary>
        private void m_ListViewSymbolDescr_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            if (m_ListViewSymbolDescr.Items.Count > 0)
            {
                e.Item.ToolTipText = e.Item.Text;
            }
        }

        private void m_ListViewSymbolDescr_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Filters typed characters: letters in the VAL_ASCII_a to VAL_ASCII_z range are shifted
        /// down by 32, which in ASCII turns 'b' (98) into 'B' (66); digits, capitals, backspace and
        /// the listed punctuation pass; everything else is swallowed by setting Handled.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            int nKeyValue = e.KeyChar;
            int nConvertedWord = 0;
            if (nKeyValue >= CUICommonConstants.VAL_ASCII_a && nKeyValue <= CUICommonConstants.VAL_ASCII_z)
            {
                nConvertedWord = nKeyValue - 32;
                e.KeyChar = Convert.ToChar(nConvertedWord);
                e.Handled = false;
            }
            else if ((nKeyValue >= CUICommonConstants.VAL_ASCII_0 && nKeyValue <= CUICommonConstants.VAL_ASCII_9)||
                     (nKeyValue >= CUICommonConstants.VAL_ASCII_A && nKeyValue <= CUICommonConstants.VAL_ASCII_Z)|| 
                     (nKeyValue == CUICommonConstants.VAL_ASCII_BACKSPACE || nKeyValue == CUICommonConstants.VAL_ASCII_Ampersand ||
                      nKeyValue == CUICommonConstants.VAL_ASCII_Hifen || nKeyValue == CUICommonConstants.VAL_ASCII_Point || 
                      nKeyValue == CUICommonConstants.VAL_ASCII_Space || nKeyValue == '#' || 
                      nKeyValue == '$' || nKeyValue == '@' || 
                      nKeyValue == '%' || nKeyValue == '*' || 
                      nKeyValue == '!'))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }   
        }

        /// <summary>
        /// Hides the list when focus goes anywhere other than the list, and puts back the "Symbol
        /// Search" placeholder if the box was left empty.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_Leave(object sender, EventArgs e)
        {
            // Under Mono the list is not yet Focused when this Leave comes, but the active control of its
            // container is already the list (or its item part): a click or Down into the list keeps it open.
            IContainerControl objContainer = m_ListViewSymbolDescr.GetContainerControl();
            Control objActive = objContainer == null ? null : objContainer.ActiveControl;
            if (!this.m_ListViewSymbolDescr.Focused && objActive != m_ListViewSymbolDescr && !m_ListViewSymbolDescr.Contains(objActive))
            {
                this.m_ListViewSymbolDescr.Visible = false;
                if (this.m_TxtBoxUniqueSymbol.Text == "")
                {
                    this.m_TxtBoxUniqueSymbol.Text = "Symbol Search";
                }
            }
        }

        /// <summary>
        /// The first click clears the placeholder; the list is brought in front of sibling controls
        /// so a later drop-down is not hidden behind them.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_MouseClick(object sender, MouseEventArgs e)
        {
            this.m_ListViewSymbolDescr.BringToFront();
            if (this.m_TxtBoxUniqueSymbol.Text == "Symbol Search")
            {
                this.m_TxtBoxUniqueSymbol.Text = "";
            }
        }

        /// <summary>
        /// Showing or hiding the box moves focus to it, so a newly shown panel is ready for typing.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_VisibleChanged(object sender, EventArgs e)
        {
            this.m_TxtBoxUniqueSymbol.Focus();
        }

        /// <summary>
        /// Up and Down step through the last results; Enter looks for an exact match and reports
        /// it; Escape hides the list and selects the text.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string strSymbolOnKeyDown = ((TextBox)sender).Text.Trim();
                SortedList objSortedListFilteredByAssetCls = new SortedList();
                switch (e.KeyValue)
                {
                    case (int)Keys.Right:
                        break;
                    case (int)Keys.Up:
                    case (int)Keys.Down:
                        GetNextSymbol(strSymbolOnKeyDown, e.KeyValue);
                        break;
                    case (int)Keys.Enter:
                        // The tables are tried in a fixed order, Equity, Commodity, Forex, Mutual
                        // Fund, Insurance, and only while no table has yet filled the list, so the
                        // first ticked class with any entries decides what Enter can match.
                        if (m_bIsEquity)
                        {
                            CCommonFunctions.m_objSymbolDescrAllEquity.GetFilteredList(true, strSymbolOnKeyDown, ref objSortedListFilteredByAssetCls);
                        }
                        if (objSortedListFilteredByAssetCls.Count == 0 && m_bIsCommodity && (CCommonFunctions.m_objSymbolDescrAllCommodity.Count() > 0))
                        {
                            CCommonFunctions.m_objSymbolDescrAllCommodity.GetFilteredList(true, strSymbolOnKeyDown, ref objSortedListFilteredByAssetCls);
                        }
                        if (objSortedListFilteredByAssetCls.Count == 0 && m_bIsForex && (CCommonFunctions.m_objSymbolDescrAllForex.Count() > 0))
                        {
                            CCommonFunctions.m_objSymbolDescrAllForex.GetFilteredList(true, strSymbolOnKeyDown, ref objSortedListFilteredByAssetCls);
                        }
                        if (objSortedListFilteredByAssetCls.Count == 0 && m_bIsMutualFund && (CCommonFunctions.m_objSymbolDescrAllMutualFund.Count() > 0))
                        {
                            CCommonFunctions.m_objSymbolDescrAllMutualFund.GetFilteredList(true, strSymbolOnKeyDown, ref objSortedListFilteredByAssetCls);
                        }
                        if (objSortedListFilteredByAssetCls.Count == 0 && m_bIsInsurance && (CCommonFunctions.m_objSymbolDescrAllInsurance.Count() > 0))
                        {
                            CCommonFunctions.m_objSymbolDescrAllInsurance.GetFilteredList(true, strSymbolOnKeyDown, ref objSortedListFilteredByAssetCls);
                        }

                        // The match is exact on the trimmed text, so it only succeeds when the box
                        // holds a full key, for example after a list pick or after GetNextSymbol.
                        if (objSortedListFilteredByAssetCls.ContainsKey(strSymbolOnKeyDown) == true)
                        {
                            if (m_EventDataProcess != null) m_EventDataProcess(objSortedListFilteredByAssetCls[strSymbolOnKeyDown].ToString(), strSymbolOnKeyDown);
                            this.m_ListViewSymbolDescr.Visible = false;
                            this.m_TxtBoxUniqueSymbol.Focus();
                        }
                        break;
                    // Escape hides the list but keeps the typed text, selected so it can be
                    // overwritten.
                    case (int)Keys.Escape:
                        m_ListViewSymbolDescr.Visible = false;
                        m_TxtBoxUniqueSymbol.SelectAll();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception objException)
            {
                // Failures in the lookup are logged and otherwise ignored, so the keystroke has no
                // further effect.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PANEL_SYMBOL_SEARCH, "m_TxtBoxUniqueSymbol_KeyDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// Hooked only on CfrmMarketWatch; wheeling down steps to the next symbol and wheeling up
        /// to the previous, like the arrow keys.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_MouseWheel(object sender, MouseEventArgs e)
        {
            string strSymbolRecieved = ((TextBox)sender).Text;
            if (e.Delta < 0)
            {
                GetNextSymbol(strSymbolRecieved, (int)Keys.Down);
            }
            else if (e.Delta > 0)
            {
                GetNextSymbol(strSymbolRecieved, (int)Keys.Up);
            }
        }

        /// <summary>
        /// Every edit starts a fresh search: the list is hidden and cleared,
        /// m_objSortedListFilteredByAssetCls is replaced, and it is refilled from the text,
        /// upper-cased and trimmed.
        /// </summary>
        private void m_TxtBoxUniqueSymbol_TextChanged(object sender, EventArgs e)
        {
            this.m_ListViewSymbolDescr.Visible = false;
            this.m_ListViewSymbolDescr.Clear();
            string strSymbol = this.m_TxtBoxUniqueSymbol.Text.ToString().ToUpper().Trim();
            m_objSortedListFilteredByAssetCls = new SortedList();
            // An empty box or the placeholder in any case leaves an empty result, so the arrow
            // keys then have nothing to step through.
            if ((strSymbol == "") || (strSymbol == "Symbol Search".ToUpper()))
            {
                return;
            }
            #region Compare By Searching
            if (m_strTitle == "FrmForexQuote")
            {
                // In forex-only mode only the forex flag is passed, whatever the other menu items
                // show.
                CCommonFunctions.m_objSymbolDescrAllEquity.GetList(strSymbol, false, false, m_bIsForex, false, false, ref m_objSortedListFilteredByAssetCls);
            }
            else
            {
                // A single GetList call on the equity table object receives all five flags and
                // fills the result.
                CCommonFunctions.m_objSymbolDescrAllEquity.GetList
                (
                    strSymbol, m_bIsEquity, m_bIsCommodity, m_bIsForex, m_bIsInsurance, m_bIsMutualFund,
                    ref m_objSortedListFilteredByAssetCls
                );
            }    
            #endregion Compare By Searching
            AddItemsInDropDownListView();
        }

        /// <summary>
        /// Down with the list open moves focus into it and selects the first row. Otherwise Down
        /// and Up step to the next or previous key of the last result, wrapping at both ends, and
        /// only when the text equals a key exactly. With keys A, B, C and text C, Down gives A and
        /// Up gives B.
        /// </summary>
        private void GetNextSymbol(string f_strSymbol, int f_nKeyValue)
        {
            string strSymbolKeyBindNew = f_strSymbol;
            string strSymbolNext = "";
            int nSymbolIndex = 0;

            switch (f_nKeyValue)
            {
                case (int)Keys.Down:
                    if (this.m_ListViewSymbolDescr.Visible == true)
                    {
                        // Handing focus to the list here is what lets the list's own KeyDown take
                        // over the arrow keys.
                        this.m_ListViewSymbolDescr.Focus();
                        if (this.m_ListViewSymbolDescr.Items.Count > 0)
                        {
                            this.m_ListViewSymbolDescr.Items[0].Selected = true;
                        }
                        return;
                    }
                    if (strSymbolKeyBindNew == "Symbol Search")
                    {
                        return;
                    }
                    if (this.m_objSortedListFilteredByAssetCls.Count > 0)
                    {
                        if (m_objSortedListFilteredByAssetCls.Contains(strSymbolKeyBindNew) == true)
                        {
                            nSymbolIndex = m_objSortedListFilteredByAssetCls.IndexOfKey(strSymbolKeyBindNew);
                            if ((nSymbolIndex + 1) < m_objSortedListFilteredByAssetCls.Count)
                            {
                                strSymbolNext = m_objSortedListFilteredByAssetCls.GetKey(nSymbolIndex + 1).ToString();
                            }
                            else
                            {
                                strSymbolNext = m_objSortedListFilteredByAssetCls.GetKey(0).ToString();
                            }
                        }
                    }
                    break;
                case (int)Keys.Up:
                    // Up has no list-focus case, so with the list open it does nothing.
                    if (this.m_ListViewSymbolDescr.Visible == false)
                    {
                        if (strSymbolKeyBindNew == "Symbol Search")
                        {
                            return;
                        }
                        if (this.m_objSortedListFilteredByAssetCls.Count > 0)
                        {
                            if (m_objSortedListFilteredByAssetCls.Contains(strSymbolKeyBindNew) == true)
                            {
                                nSymbolIndex = m_objSortedListFilteredByAssetCls.IndexOfKey(strSymbolKeyBindNew);
                                // Index 0 wraps to the last key, so Up from A in A, B, C gives C.
                                if (nSymbolIndex != 0 && ((nSymbolIndex - 1) < m_objSortedListFilteredByAssetCls.Count))
                                {
                                    strSymbolNext = m_objSortedListFilteredByAssetCls.GetKey(nSymbolIndex - 1).ToString();
                                }
                                else
                                {
                                    strSymbolNext = m_objSortedListFilteredByAssetCls.GetKey(m_objSortedListFilteredByAssetCls.Count - 1).ToString();
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            // No step was found, for example because the text was typed rather than picked, so the
            // box is left as it is.
            if ((strSymbolNext == null) || (strSymbolNext == ""))
            {
                return;
            }
            // Writing with TextChanged detached keeps the previous result list, so repeated steps
            // keep cycling through the same set instead of searching again.
            m_TxtBoxUniqueSymbol.TextChanged -= new EventHandler(m_TxtBoxUniqueSymbol_TextChanged);
            m_TxtBoxUniqueSymbol.Text = strSymbolNext;
            m_TxtBoxUniqueSymbol.TextChanged += new EventHandler(m_TxtBoxUniqueSymbol_TextChanged);
            this.m_ListViewSymbolDescr.Visible = false;
            this.m_TxtBoxUniqueSymbol.SelectAll();
        }

        /// <summary>
        /// Fills the drop-down from m_objSortedListFilteredByAssetCls, drops entries the host form
        /// excludes, then sizes and shows the list, or hides it when no row survives.
        /// </summary>
        private void AddItemsInDropDownListView()
        {
            try
            {
                string strSymbol = this.m_TxtBoxUniqueSymbol.Text.ToString().ToUpper().Trim();

                ListViewItem listViewItem;
                this.m_ListViewSymbolDescr.Width = m_nListviewWidth;
                // Height starts at 0 and is set from the row count only after filling, so an empty
                // result leaves nothing visible.
                this.m_ListViewSymbolDescr.Height = 0;
                this.m_ListViewSymbolDescr.Columns.Add(m_strColumnDescription);
                this.m_ListViewSymbolDescr.Columns[0].Width = m_nListviewColumnWidth;
                int nAssetClsIndex = 0;
                string strAssetClsSymblInProcFlag = "";

                for (int nIndex = 0; nIndex < m_objSortedListFilteredByAssetCls.Count; nIndex++)
                {
                    listViewItem = new ListViewItem();
                    // Each row shows the sorted-list key and keeps the whole value in Name, which
                    // DoubleClick later hands out as the first event argument.
                    listViewItem.Text = m_objSortedListFilteredByAssetCls.GetKey(nIndex).ToString();
                    strAssetClsSymblInProcFlag = m_objSortedListFilteredByAssetCls.GetByIndex(nIndex).ToString();
                    listViewItem.Name = strAssetClsSymblInProcFlag;
                    nAssetClsIndex = 1;
                    // Values must look like "a|b|c@@d:...", with at least one "@@" and three '|'
                    // parts before it; otherwise the split or Convert.ToInt32 throws and the catch
                    // below logs it. For "5|1|123@@2:x" the asset class is 5, the processor 1, the
                    // xml index 123 and nAssetClsIndex 2.
                    string strAyIndex = strAssetClsSymblInProcFlag.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                    strAssetClsSymblInProcFlag = strAssetClsSymblInProcFlag.Split(new string[] { "@@" }, StringSplitOptions.None)[0];
                    nAssetClsIndex = Convert.ToInt32(strAyIndex.Split(':')[0]);
                    string[] popValues = strAssetClsSymblInProcFlag.Split('|');
                    int nAssetClass = Convert.ToInt32(popValues[0]);
                    int nSymbolProcessor = Convert.ToInt32(popValues[1]);
                    int nSymbolXmlIndex = Convert.ToInt32(popValues[2]);
                    // The host form's Name decides which entries it does not accept; forms not
                    // listed here accept every entry.
                    if (this.m_objFormName != null)
                    {
                        string strFormName = this.m_objFormName.Name;
                        switch (strFormName)
                        {
                            case "CFrmSelectChart":
                                if (nAssetClsIndex == 1000)
                                {
                                    // The entry is removed from the shared result itself, so
                                    // GetNextSymbol never steps onto it later. Decrementing nIndex
                                    // makes the loop revisit the same index, where the next entry
                                    // now sits after the removal.
                                    m_objSortedListFilteredByAssetCls.Remove(listViewItem.Text);
                                    nIndex = nIndex - 1;
                                    continue;
                                }
                                break;
                            case "CFrmGetQuotes":
                                if (nAssetClsIndex == 1000 || nAssetClsIndex == 2 ||
                                    nAssetClass == 42 || ((nAssetClass == 2 || nAssetClass == 9) && nSymbolProcessor == 2) ||
                                    CCommonFunctions.m_objMBSymbolsHashTable.Contains(nSymbolXmlIndex))
                                {
                                    m_objSortedListFilteredByAssetCls.Remove(listViewItem.Text);
                                    nIndex = nIndex - 1;
                                    continue;
                                }
                                break;
                            case "CFrmPerformanceChart":
                                if (nAssetClsIndex == 1000)
                                {
                                    m_objSortedListFilteredByAssetCls.Remove(listViewItem.Text);
                                    nIndex = nIndex - 1;
                                    continue;
                                }
                                break;
                            case "CFrmMarketDepth":
                                if ((nAssetClass == 47) || (nAssetClass == 42) ||
                                    (nAssetClass == 17) || (nAssetClass == 12) ||
                                    (nAssetClass == 28) || (nAssetClass == 9) ||
                                    (nAssetClass == 43) || (nAssetClass == 2 && nSymbolProcessor == 2) ||
                                   (nAssetClsIndex == 1000 || nAssetClsIndex == 2 || CCommonFunctions.m_objMBSymbolsHashTable.Contains(nSymbolXmlIndex)))
                                {
                                    m_objSortedListFilteredByAssetCls.Remove(listViewItem.Text);
                                    nIndex = nIndex - 1;
                                    continue;
                                } 
                                break;
                            default:
                                break;
                        }
                    }
                    // The row is added only after the filters, so the 50-row cap counts shown
                    // rows, not examined entries; entries past the cap are never checked or
                    // removed.
                    this.m_ListViewSymbolDescr.Items.Add(listViewItem);
                    // Each pass builds a new Font from the current one, so the row height
                    // below always tracks the list's current font size and style.
                    Font symblSrchFont = new Font(m_ListViewSymbolDescr.Font.FontFamily, m_ListViewSymbolDescr.Font.Size, m_ListViewSymbolDescr.Font.Style);
                    // ImageSize height is the per-row height used for the list height below, for
                    // example 6 + 15 = 21 pixels.
                    m_ImageList.ImageSize = new Size(1, m_nExtraSpacesInListView + symblSrchFont.Height);
                    Font objPreviousFont = m_ListViewSymbolDescr.Font;
                    m_ListViewSymbolDescr.Font = symblSrchFont;
                    // The list keeps one of the two (.NET keeps its own font when the new one equals
                    // it); the other is released.
                    if (!ReferenceEquals(m_ListViewSymbolDescr.Font, symblSrchFont))
                    {
                        symblSrchFont.Dispose();
                    }
                    else
                    {
                        objPreviousFont.Dispose();
                    }
                    // Stopping here leaves unexamined entries in
                    // m_objSortedListFilteredByAssetCls.
                    if (this.m_ListViewSymbolDescr.Items.Count >= m_nListviewMaxItemCount)
                    {
                        break;
                    }
                }
                if (m_ListViewSymbolDescr.Items.Count == 0)
                {
                    m_ListViewSymbolDescr.Visible = false;
                }
                else
                {
                    m_ListViewSymbolDescr.Visible = true;
                    m_ListViewSymbolDescr.BringToFront();
                    // Height is the row count times the row height; 10 rows of 21 pixels give 210,
                    // and the designer's MaximumSize of 500 by 162 still applies on top of the cap
                    // below.
                    m_ListViewSymbolDescr.Height = (m_ListViewSymbolDescr.Items.Count) * m_ImageList.ImageSize.Height;
                    // The cap keeps the list inside the host form, for example 400 - (103 + 20) =
                    // 277 pixels for a 400-pixel form with a label height of 20; CFrmGetQuotes
                    // uses a 60-pixel margin instead.
                    int nFormHeight = this.ParentForm.Height - (103 + LabelHeight_ParentForm);
                    if (m_objFormName != null)
                    {
                        if (m_objFormName.Name == "CFrmGetQuotes")
                        {
                            nFormHeight = this.ParentForm.Height - (60 + LabelHeight_ParentForm);
                        }
                        if (m_objFormName.Name == "CFrmMarketDepth")
                        {
                            // On CFrmMarketDepth the list is moved down by the host's label height
                            // so it sits below the search box.
                            SymbolSearchListView.Location = new System.Drawing.Point(SymbolSearchListView.Location.X, 22 + LabelHeight_ParentForm);
                        }
                    }
                    if (m_ListViewSymbolDescr.Height > nFormHeight)
                    {
                        m_ListViewSymbolDescr.Height = nFormHeight;
                    }
                }
            }
            catch (Exception objException)
            {
                // Any failure while filling or sizing is logged; the rows added so far stay in
                // place.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PANEL_SYMBOL_SEARCH, "AddItemsInDropDownListView()", objException.Message, 1);
            }
        }
        #endregion Search for Prefered Symbol 

        #endregion Form Events
    }
}
