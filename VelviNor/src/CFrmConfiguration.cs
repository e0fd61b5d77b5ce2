// The formula dialog that CFrmSpreadConfig (CreateSpreadFormula, one dialog per
// formula column "Col1".."Col5") and CFrmCustomIndexChart (m_ToolStripButtonConfig_Click) open over their scrips.
// It lists the scrips' titles (the keys of the caller's scrip table), lets the user build the formula from them and
// the operators, and on OK hands the formula back through m_eventProcessSpreadFormula (formula, column) and
// m_eventProcessFormula (formula, number of scrips the formula uses).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace VelviNor
{
    /// <summary>
    /// Shows the caller's scrip titles sorted in a list, lets the user build a formula in the text
    /// box by double-clicking titles, clicking operator buttons or typing, and on OK trims the
    /// formula, counts how many titles it names, raises whichever of the two events have
    /// subscribers and closes with DialogResult.OK; Cancel closes through its DialogResult and
    /// raises neither event.
    /// </summary>
    public class CFrmConfiguration : Form
    {
        public delegate void m_objProcessFormula(string f_strFormula, int f_nCount);
        public delegate void m_objProcessSpreadFormula(string f_strFormula, string f_strColName);

        public event m_objProcessFormula m_eventProcessFormula;
        public event m_objProcessSpreadFormula m_eventProcessSpreadFormula;

        private Hashtable m_objScripDetailsHashTable;
        private string m_strColName = "";

        private ListBox m_ListBoxScrips;
        private TextBox m_TxtBoxFormula;
        private FlowLayoutPanel m_PanelOperators;
        private Button m_BtnOk;
        private Button m_BtnCancel;

        public CFrmConfiguration(Hashtable f_objScripDetailsHashTable, string f_strFormula)
            : this(f_objScripDetailsHashTable, f_strFormula, "")
        {
        }

        /// <summary>
        /// The two-argument constructor passes an empty column name, which gives the plain
        /// "Formula" title and hands "" to the spread event. The table's keys are its scrip titles.
        /// </summary>
        public CFrmConfiguration(Hashtable f_objScripDetailsHashTable, string f_strFormula, string f_strColName)
        {
            m_objScripDetailsHashTable = f_objScripDetailsHashTable;
            m_strColName = f_strColName;
            InitializeComponent();
            ArrayList l_objTitles = new ArrayList(m_objScripDetailsHashTable.Keys);
            // ArrayList.Sort uses the keys' default comparison, so every key must be comparable
            // with the others or Sort throws.
            l_objTitles.Sort();
            foreach (object l_objTitle in l_objTitles)
            {
                m_ListBoxScrips.Items.Add(l_objTitle.ToString());
            }
            m_TxtBoxFormula.Text = f_strFormula;
            Text = f_strColName == "" ? "Formula" : "Formula " + f_strColName;
        }

        private void InitializeComponent()
        {
            m_ListBoxScrips = new ListBox();
            m_TxtBoxFormula = new TextBox();
            m_PanelOperators = new FlowLayoutPanel();
            m_BtnOk = new Button();
            m_BtnCancel = new Button();
            SuspendLayout();
            m_ListBoxScrips.Location = new Point(8, 8);
            m_ListBoxScrips.Size = new Size(260, 160);
            m_ListBoxScrips.Name = "m_ListBoxScrips";
            m_ListBoxScrips.DoubleClick += new EventHandler(m_ListBoxScrips_DoubleClick);
            m_TxtBoxFormula.Location = new Point(8, 176);
            m_TxtBoxFormula.Size = new Size(260, 20);
            m_TxtBoxFormula.Name = "m_TxtBoxFormula";
            m_PanelOperators.Location = new Point(8, 202);
            m_PanelOperators.Size = new Size(260, 30);
            foreach (string l_strOperator in new string[] { "+", "-", "*", "/", "(", ")" })
            {
                Button l_objButton = new Button();
                l_objButton.Text = l_strOperator;
                l_objButton.Size = new Size(36, 24);
                l_objButton.Click += new EventHandler(m_BtnOperator_Click);
                m_PanelOperators.Controls.Add(l_objButton);
            }
            m_BtnOk.Text = "OK";
            m_BtnOk.Name = "m_BtnOk";
            m_BtnOk.Location = new Point(112, 238);
            m_BtnOk.Click += new EventHandler(m_BtnOk_Click);
            m_BtnCancel.Text = "Cancel";
            m_BtnCancel.Name = "m_BtnCancel";
            m_BtnCancel.Location = new Point(193, 238);
            m_BtnCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new Size(276, 270);
            Controls.AddRange(new Control[] { m_ListBoxScrips, m_TxtBoxFormula, m_PanelOperators, m_BtnOk, m_BtnCancel });
            AcceptButton = m_BtnOk;
            CancelButton = m_BtnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "CFrmConfiguration";
            ResumeLayout(false);
        }

        // A double-clicked scrip title goes into the formula at the caret.
        private void m_ListBoxScrips_DoubleClick(object sender, EventArgs e)
        {
            if (m_ListBoxScrips.SelectedItem != null)
            {
                InsertInFormula(m_ListBoxScrips.SelectedItem.ToString());
            }
        }

        private void m_BtnOperator_Click(object sender, EventArgs e)
        {
            InsertInFormula(((Button)sender).Text);
        }

        private void InsertInFormula(string f_strText)
        {
            // Text goes in at the caret and any selected text is kept, not replaced; for "A+" with
            // the caret at 2, inserting "B" gives "A+B" with the caret at 3.
            int l_nPos = m_TxtBoxFormula.SelectionStart;
            m_TxtBoxFormula.Text = m_TxtBoxFormula.Text.Insert(l_nPos, f_strText);
            m_TxtBoxFormula.SelectionStart = l_nPos + f_strText.Length;
            m_TxtBoxFormula.Focus();
        }

        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            string l_strFormula = m_TxtBoxFormula.Text.Trim();
            // The number of the caller's scrips the formula names (the custom chart loads that many contracts).
            int l_nCount = 0;
            foreach (object l_objTitle in m_objScripDetailsHashTable.Keys)
            {
                // Case-insensitive substring test: with titles "INFY" and "TCS", "infy/tcs" counts
                // 2, and a title found inside a longer title also counts.
                if (l_strFormula.ToUpper().Contains(l_objTitle.ToString().ToUpper()))
                {
                    l_nCount++;
                }
            }
            // Both events are raised when both have subscribers, the spread one first; the count
            // goes only to the formula event.
            if (m_eventProcessSpreadFormula != null)
            {
                m_eventProcessSpreadFormula(l_strFormula, m_strColName);
            }
            if (m_eventProcessFormula != null)
            {
                m_eventProcessFormula(l_strFormula, l_nCount);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
