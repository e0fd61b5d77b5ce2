using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
namespace FennoRel
{
    /// <summary>
    /// One entry of CTickerPlantCheckComboBoxMVT: the shown name, its position in the list and a
    /// caller's tag (code or key).
    /// </summary>
    public class CTPCheckComboBoxItemMVT
    {
        private string m_strName;
        private int m_nValue;
        public object Tag;
        public CTPCheckComboBoxItemMVT(string f_strName, int f_nValue)
        {
            m_strName = f_strName;
            m_nValue = f_nValue;
        }
        // The text the list shows (ToString); the event tracker windows rename an item after creating it.
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        /// <summary>
        /// The index the item was given when added; callers pass it to SetItemChecked. 005's bank deposit windows set it
        /// afterwards to the bank's FT code, which their filters send.
        /// </summary>
        public int Value
        {
            get { return m_nValue; }
            set { m_nValue = value; }
        }
        public override string ToString()
        {
            return m_strName;
        }
    }

    /// <summary>
    /// Combo box whose drop-down is a checked list, for choosing several entries (agencies,
    /// ratings, exchanges...). Items, checks and the ItemCheck event belong to that list; ItemCheck
    /// is raised with the list as sender, also for SetItemChecked calls.
    /// </summary>
    public class CTickerPlantCheckComboBoxMVT : ComboBox
    {
        public const string TERMINAL_FILE_NAME_CHECK_COMBOBOX_MVT = "CTickerPlantCheckComboBoxMVT.cs";
        private CheckedListBox m_objCheckedListBox;
        private ToolStripDropDown m_objDropDown;
        private string m_strValueSeparator = ", ";
        private bool m_bShowSelection = true;

        public event ItemCheckEventHandler ItemCheck;

        public CTickerPlantCheckComboBoxMVT()
            : base()
        {
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
            // The combo's own list stays one pixel high; the checked list is shown instead.
            this.DropDownHeight = 1;
            this.IntegralHeight = false;
            m_objCheckedListBox = new CheckedListBox();
            m_objCheckedListBox.CheckOnClick = true;
            m_objCheckedListBox.BorderStyle = BorderStyle.None;
            m_objCheckedListBox.IntegralHeight = false;
            m_objCheckedListBox.Font = this.Font;
            m_objCheckedListBox.ItemCheck += new ItemCheckEventHandler(this.m_objCheckedListBox_ItemCheck);
            ToolStripControlHost objHost = new ToolStripControlHost(m_objCheckedListBox);
            objHost.Margin = Padding.Empty;
            objHost.Padding = Padding.Empty;
            objHost.AutoSize = false;
            // the list at the host's top (Mono centres a host's control when the control is sized, so the list's last
            // rows fell below the drop-down)
            objHost.ControlAlign = ContentAlignment.TopLeft;
            m_objDropDown = new ToolStripDropDown();
            m_objDropDown.Padding = Padding.Empty;
            m_objDropDown.Items.Add(objHost);
            // the box has the keys again once the list is closed
            m_objDropDown.Closed += delegate { this.Focus(); };
            this.DropDown += new EventHandler(this.CTickerPlantCheckComboBoxMVT_DropDown);
        }

        public new CheckedListBox.ObjectCollection Items
        {
            get { return m_objCheckedListBox.Items; }
        }
        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get { return m_objCheckedListBox.CheckedItems; }
        }
        public CheckedListBox.CheckedIndexCollection CheckedIndices
        {
            get { return m_objCheckedListBox.CheckedIndices; }
        }
        public bool CheckOnClick
        {
            get { return m_objCheckedListBox.CheckOnClick; }
            set { m_objCheckedListBox.CheckOnClick = value; }
        }
        public new string DisplayMember
        {
            get { return m_objCheckedListBox.DisplayMember; }
            set { m_objCheckedListBox.DisplayMember = value; }
        }
        /// <summary>
        /// Put between the checked names when ShowSelection writes them into the box.
        /// </summary>
        public string ValueSeparator
        {
            get { return m_strValueSeparator; }
            set { m_strValueSeparator = value; }
        }
        /// <summary>
        /// When true the box shows the checked names; when false it keeps the text it was given
        /// (such as "Select Options").
        /// </summary>
        public bool ShowSelection
        {
            get { return m_bShowSelection; }
            set { m_bShowSelection = value; }
        }

        public void SetItemChecked(int f_nIndex, bool f_bChecked)
        {
            m_objCheckedListBox.SetItemChecked(f_nIndex, f_bChecked);
        }
        // Whether the item at the index is checked (the news buzz (010) reads its filter list's first item).
        public bool GetItemChecked(int f_nIndex)
        {
            return m_objCheckedListBox.GetItemChecked(f_nIndex);
        }
        public void selectAllItems()
        {
            for (int nIndex = 0; nIndex < m_objCheckedListBox.Items.Count; nIndex++)
            {
                m_objCheckedListBox.SetItemChecked(nIndex, true);
            }
        }
        public void ClearSelection()
        {
            for (int nIndex = 0; nIndex < m_objCheckedListBox.Items.Count; nIndex++)
            {
                m_objCheckedListBox.SetItemChecked(nIndex, false);
            }
        }

        private void m_objCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (ItemCheck != null)
                {
                    ItemCheck(m_objCheckedListBox, e);
                }
                if (m_bShowSelection)
                {
                    // ItemCheck comes before the list applies e.NewValue, so that item is taken
                    // from the event and the others from the list.
                    string strText = "";
                    for (int nIndex = 0; nIndex < m_objCheckedListBox.Items.Count; nIndex++)
                    {
                        bool bChecked = (nIndex == e.Index) ? e.NewValue == CheckState.Checked : m_objCheckedListBox.GetItemChecked(nIndex);
                        if (bChecked)
                        {
                            strText += (strText == "" ? "" : m_strValueSeparator) + m_objCheckedListBox.GetItemText(m_objCheckedListBox.Items[nIndex]);
                        }
                    }
                    this.Text = strText;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHECK_COMBOBOX_MVT, "m_objCheckedListBox_ItemCheck()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Opens the checked list under the box, as wide as the drop-down and MaxDropDownItems high.
        /// </summary>
        private void CTickerPlantCheckComboBoxMVT_DropDown(object sender, EventArgs e)
        {
            try
            {
                int nRows = Math.Max(1, Math.Min(m_objCheckedListBox.Items.Count, this.MaxDropDownItems));
                m_objCheckedListBox.Size = new Size(this.DropDownWidth, nRows * m_objCheckedListBox.ItemHeight + 4);
                m_objDropDown.Items[0].Size = m_objCheckedListBox.Size;
                m_objDropDown.Show(this, 0, this.Height);
                // the keys (Space checks) go to the list: Mono's drop-down leaves the focus in the box
                m_objCheckedListBox.Focus();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHECK_COMBOBOX_MVT, "CTickerPlantCheckComboBoxMVT_DropDown()", objException.Message, 3);
            }
        }
    }
}
