using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using TickerPlant_Common;
namespace FennoRel
{
    /// <summary>
    /// One entry of CTickerPlantCheckComboBox: the shown text, its tick and a caller's tag.
    /// </summary>
    public class CTickerPlantCheckComboBoxItem
    {
        public string Text;
        public bool CheckState;
        public object Tag;
        public CTickerPlantCheckComboBoxItem(string f_strText, bool f_bCheckState)
        {
            Text = f_strText;
            CheckState = f_bCheckState;
        }
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Owner-drawn combo box whose entries carry a tick. Choosing an entry flips its tick and raises
    /// CheckStateChanged with the entry as sender; the box keeps the text it was given.
    /// </summary>
    public class CTickerPlantCheckComboBox : ComboBox
    {
        public const string TERMINAL_FILE_NAME_CHECK_COMBOBOX = "CTickerPlantCheckComboBox.cs";
        public event EventHandler CheckStateChanged;
        // The text the box was given (set while no entry is chosen), put back after each choice; a choice's own handling
        // is not entered again (the text of an entry, set back, chooses that entry again).
        private string m_strCaption = "";
        private bool m_bChoosing;

        public CTickerPlantCheckComboBox()
            : base()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.Font = new System.Drawing.Font(CUICommonConstants.TERMINAL_DEFAULT_FONT_FAMILY, 8.25F, System.Drawing.FontStyle.Regular);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                CTickerPlantCheckComboBoxItem objItem = this.Items[e.Index] as CTickerPlantCheckComboBoxItem;
                bool bChecked = objItem != null && objItem.CheckState;
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X + 1, e.Bounds.Y + 1), bChecked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), this.Font, new Point(e.Bounds.X + 16, e.Bounds.Y + 1), e.ForeColor);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Flips the chosen entry's tick, tells the listeners, then clears the selection so the same
        /// entry can be chosen again and the box text stays.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            bool bChoosing = m_bChoosing;
            try
            {
                base.OnSelectedIndexChanged(e);
                CTickerPlantCheckComboBoxItem objItem = this.SelectedItem as CTickerPlantCheckComboBoxItem;
                if (objItem != null && !m_bChoosing)
                {
                    m_bChoosing = true;
                    objItem.CheckState = !objItem.CheckState;
                    if (CheckStateChanged != null)
                    {
                        CheckStateChanged(objItem, EventArgs.Empty);
                    }
                    this.SelectedIndex = -1;
                    this.Text = m_strCaption;
                    this.Invalidate();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_CHECK_COMBOBOX, "OnSelectedIndexChanged()", objException.Message, 3);
            }
            finally
            {
                m_bChoosing = bChoosing;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!m_bChoosing && this.SelectedIndex == -1)
            {
                m_strCaption = this.Text;
            }
            base.OnTextChanged(e);
        }
    }
}
