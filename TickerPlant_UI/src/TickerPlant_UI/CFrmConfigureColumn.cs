/*
 * A dialog that renames one market-watch column, chosen by a numeric id, and, for the user-defined
 * ids only, edits that column's formula and number of decimals. The constructor splits the
 * incoming formula string at '~' into formula text and decimals. It then shows or hides the
 * formula controls according to the id, and fills the reserved-name list and the default name.
 * Load binds the allowed formula names to the list box. Save checks the name against the reserved
 * names, parses the formula with Token and checks each variable against the allowed list, then
 * raises m_eventSaveColumnConfiguration with formula and decimals joined again by '~' and closes.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using TickerPlant_Common ;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// Each instance serves one column id for its whole life, and nothing leaves the form except
    /// through m_eventSaveColumnConfiguration, so the caller must subscribe before showing it.
    /// </summary>
    public class CFrmConfigureColumn : Form
    {
        #region "Private Member Variables"

        /// <summary>
        /// Caller's display name as passed in; the name box is filled from the constructor
        /// parameter directly.
        /// </summary>
        private string m_strDispName = "";
        /// <summary>
        /// Holds the formula part only: the constructor first stores the whole incoming string,
        /// then replaces it with the text before the first '~' once the decimals after it have
        /// parsed.
        /// </summary>
        private string m_strFormula = "";
        /// <summary>
        /// Column names a formula may reference, shown in the list box and matched by Save with
        /// case-sensitive Contains; LoadFormulaColumns fills it only for user-defined ids, so it
        /// stays empty for all others.
        /// </summary>
        private ArrayList m_ArrayListFormulaCols = new ArrayList();
        /// <summary>
        /// Names already used by the application, all upper case once LoadColumns ends; Save
        /// rejects a typed name found here unless it equals this column's own default name.
        /// </summary>
        private ArrayList m_ArrayListColumns = new ArrayList();
        /// <summary>
        /// Set once in the constructor; it picks the default name and whether formulas apply, and
        /// is passed back unchanged when the save event is raised.
        /// </summary>
        private int m_nColId;
        /// <summary>
        /// Starts empty and keeps that value when GetDefaultName has no case for the id; used for
        /// the title, Restore Default Name and the duplicate-name exemption in Save.
        /// </summary>
        private string m_strDefaultName = "";

        #region "Constants"

        /// <summary>
        /// Shown for both formula failures in Save: a parse error reported by Token, and a variable
        /// missing from the allowed list.
        /// </summary>
        private const string CONFIGURE_COLUMN_INVALID_FORMULA = "Entered formula is not valid.";
        /// <summary>
        /// Shown when the upper-cased name is in m_ArrayListColumns and differs from the
        /// upper-cased default name.
        /// </summary>
        private const string CONFIGURE_COLUMN_INVALID_NAME =
            "The name is already allocated by the application.";
        /// <summary>
        /// Shown when the name is empty or only whitespace after Trim.
        /// </summary>
        private const string CONFIGURE_COLUMN_BLANK_NAME = "Name should not be blank.";
        #endregion

        #endregion

        #region "Designer Controls"
        /// <summary>
        /// Container that owns the tooltip component; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CTickerPlantLabel m_LabelName;
        /// <summary>
        /// Name box limited to 20 characters by the designer; its KeyPress, KeyDown and Leave
        /// handlers are wired in InitializeComponent.
        /// </summary>
        private CLorvaDexTextBoxAlphaNum m_TxtBoxName;
        private CTickerPlantLabel m_LabelFormula;
        /// <summary>
        /// Formula text; its KeyPress handler blocks the letter key ranges, so names are inserted
        /// from the list box.
        /// </summary>
        private CTickerPlantRichTextBox m_RichTxtBoxFormula;
        private CTickerPlantButton m_BtnSave;
        private CTickerPlantLabel m_LabelSelectCols;
        /// <summary>
        /// Shows m_ArrayListFormulaCols through the binding set in Load; its single selected item
        /// is what Add and double-click append to the formula.
        /// </summary>
        private CLorvaDexListBox m_ListBoxFormulaCols;
        private CTickerPlantButton m_BtnAdd;
        private CTickerPlantButton m_BtnClose;
        private System.Windows.Forms.ToolTip m_ToolTipConfigureColumn;
        private CTickerPlantButton m_BtnSetDefault;
        private System.Windows.Forms.GroupBox m_GrpBoxColumnNameConfig;
        private System.Windows.Forms.GroupBox m_GrpBoxFormulaConfig;
        /// <summary>
        /// This label and m_LabelMessage start hidden and are shown by the constructor only when
        /// the id does not allow formulas.
        /// </summary>
        private CTickerPlantLabel m_LabelFormulaNotApplicable;
        private CTickerPlantLabel m_LabelMessage;
        private CTickerPlantLabel m_LabelNoOfDecimals;
        /// <summary>
        /// Decimal count chosen from the items 6 down to 2 added in InitializeComponent; its Text,
        /// not its index, is what Save appends after the '~'.
        /// </summary>
        private CTickerPlantDomainUpDown m_DomainUpDown;
        #endregion

        #region "CFrmConfigureColumn"
        /// <summary>
        /// f_strFormula may carry a decimal count after a '~', the same shape Save produces, for
        /// example "LTP*2~4" for formula "LTP*2" with 4 decimals.
        /// </summary>
        public CFrmConfigureColumn(int f_nColId, string f_strDispName, string f_strFormula)
        {
            // Must run first, since every later line writes to controls it creates.
            InitializeComponent();
            m_nColId = f_nColId;
            m_strDispName = f_strDispName;
            m_strFormula = f_strFormula;
            // Decimal count kept when the formula carries none or its decimals fail to parse.
            int lNoOfDecimals=2;
            string[] arrFormula;

            // Only a string containing '~' is split; a plain formula such as "LTP*2" is kept whole
            // with 2 decimals. The string must not be null, as Contains is called on it.
            if (f_strFormula.Contains('~'.ToString()))
            {
                // Any exception is swallowed; the decimals keep their last value and m_strFormula
                // keeps the whole input, because the split part is stored only after the number
                // converts.
                try
                {
                    // Anything after a second '~' is ignored: "A~3~5" gives formula "A" and 3
                    // decimals.
                    arrFormula = f_strFormula.Split(new char[] { '~' });
                    // A trailing '~', as in "LTP*2~", leaves an empty second part, which keeps the
                    // default of 2 instead of converting an empty string.
                    if (arrFormula[1] != "")
                    {
                        // A non-numeric part such as "x" throws here and skips the next line, so
                        // the formula box then shows the full input, '~' included.
                        lNoOfDecimals = Convert.ToInt32(arrFormula[1]);
                    }
                    m_strFormula = arrFormula[0];
                }
                catch (Exception)
                {
                }
            }
            // The name is shown exactly as the caller gave it; only Save upper-cases it, and only
            // for comparison.
            m_TxtBoxName.Text = f_strDispName;
            // Filled before the id check so the branch below can clear it again for ids without
            // formulas.
            m_RichTxtBoxFormula.Text = m_strFormula;

            // Only ids 130 to 134 and 296 to 300 get formula editing. Outside those ranges the
            // formula text is cleared and the formula controls are hidden, so a save sends "~"
            // plus the decimals text with no formula before it.
            if (f_nColId < 130 || f_nColId > 300 || (f_nColId > 134 && f_nColId < 296))
            {
                // Only the visible text is cleared; m_strFormula keeps the parsed formula.
                m_RichTxtBoxFormula.Text = "";
                m_RichTxtBoxFormula.Visible = false;
                m_ListBoxFormulaCols.Visible = false;
                m_BtnAdd.Visible = false;
                m_LabelSelectCols.Visible = false;
                m_LabelFormula.Visible = false;
                m_LabelNoOfDecimals.Visible = false;
                m_DomainUpDown.Visible = false;
                // Both notice labels sit inside the formula group box, over the area the hidden
                // controls used.
                m_LabelFormulaNotApplicable.Visible = true;
                m_LabelMessage.Visible = true;
                
            }
            else
            {
                // Selects the item equal to the parsed decimals. Items run 6, 5, 4, 3, 2, so 4
                // matches at index 2; a value outside 2 to 6, such as 8, matches nothing and the
                // selection stays as the designer left it.
                for (int lCount = 0; lCount < m_DomainUpDown.Items.Count; lCount++)
                {
                    // Items are the strings added by the designer, so each is converted before
                    // comparing with the int.
                    if (Convert.ToInt32(m_DomainUpDown.Items[lCount]) == lNoOfDecimals)
                    {
                        m_DomainUpDown.SelectedIndex = lCount;
                        break;
                    }
                }
                // Must happen here, before Load binds the list; only user-defined ids get allowed
                // names.
                LoadFormulaColumns();
            }
            // Runs for every id, since Save checks the name for all columns.
            LoadColumns();
            // m_strDefaultName is passed by ref; with an id that has no case it keeps its initial
            // empty string.
            GetDefaultName(m_nColId, ref m_strDefaultName);
            // Replaces the designer title; id 131 gives "Configure Column - Col2", and an id
            // without a default name gives "Configure Column - ".
            this.Text = "Configure Column" +" - " + m_strDefaultName;
            }
        #endregion

        /// <summary>
        /// Marks a space keypress as not handled so it reaches the name box; Handled is left
        /// untouched for every other key.
        /// </summary>
        private void m_TxtBoxName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == CUIConstants.VAL_ASCII_Space)
                e.Handled = false;
        }

        #region m_objSaveColumnConfiguration
        /// <summary>
        /// Save passes the column id, the name exactly as typed (not upper-cased, not trimmed), and
        /// the formula text joined to the decimals text by '~'.
        /// </summary>
        public delegate void m_objSaveColumnConfiguration(int f_nColId, string f_strDispName,
         string f_strFormula);
        /// <summary>
        /// Raised at most once per successful Save, just before the form closes.
        /// </summary>
        public event m_objSaveColumnConfiguration m_eventSaveColumnConfiguration;
        #endregion

        #region m_BtnSave_Click
        /// <summary>
        /// Checks run in a fixed order, and the first failure shows a warning, moves focus to the
        /// box at fault and returns with the form still open: blank name, name already taken,
        /// formula parse error, unknown formula variable. Only when all pass is the event raised
        /// and the form closed. The name box's Enter key calls this with null arguments, which this
        /// method never reads.
        /// </summary>
        private void m_BtnSave_Click(object sender, EventArgs e)
        {
            // Trim is used only for this test; a name with leading or trailing spaces is sent with
            // them.
            if (m_TxtBoxName.Text.Trim() == "")
            {
                CTopMostMessageBox.Show(CONFIGURE_COLUMN_BLANK_NAME, this.Text
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_TxtBoxName.Focus();
                return;
            }
            // Upper-cased for comparison only, to match LoadColumns, which stores every reserved
            // name in upper case.
            string lstrDispName = m_TxtBoxName.Text.ToUpper();

            // A column may keep its own default name although that name is reserved. For id 130,
            // default "Col1", typing "col1" passes because "COL1" equals the default; typing "ltp"
            // fails because "LTP" is reserved and is not this column's default.
            if (lstrDispName != m_strDefaultName.ToUpper()
                && m_ArrayListColumns.Contains(lstrDispName))
            {
                CTopMostMessageBox.Show(CONFIGURE_COLUMN_INVALID_NAME, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_TxtBoxName.Focus();
                return;
            }
            // This branch depends only on Enabled; the constructor hides the formula box for ids
            // without formulas but never changes Enabled, so the emptied text still reaches the
            // parser.
            if (m_RichTxtBoxFormula.Enabled == true)
            {
                // Token, from FennoRel, parses the formula text; AnyErrors and Variables are the
                // only parts of it this method uses.
                Token objToken = new Token(m_RichTxtBoxFormula.Text);

                // A parse error stops the save before any variable is checked.
                if (objToken.AnyErrors)
                {
                    CTopMostMessageBox.Show(CONFIGURE_COLUMN_INVALID_FORMULA, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_RichTxtBoxFormula.Focus();
                    return;
                }

                // Each variable name must be exactly "Face Val", exactly "Prev Value", or an entry
                // of the allowed list. The match is case-sensitive, and the list is empty for ids
                // without formulas, so there any other variable fails.
                foreach (Variable objVariable in objToken.Variables)
                {
                    if (objVariable.VarName != "Face Val" && objVariable.VarName != "Prev Value" && m_ArrayListFormulaCols.Contains(objVariable.VarName) == false)
                    {
                        CTopMostMessageBox.Show(CONFIGURE_COLUMN_INVALID_FORMULA, this.Text,
                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_RichTxtBoxFormula.Focus();
                        return;
                    }
                }
            }
            // With no subscriber nothing is sent, and the form still closes below.
            if (m_eventSaveColumnConfiguration != null)
            {
                // Read from Text, not SelectedIndex, so a value typed into the box is sent as
                // typed.
                string lstrNoOfDecimals = m_DomainUpDown.Text;
                // With formula "LTP*2" and decimals "4" the third argument is "LTP*2~4", which the
                // constructor splits back apart when the dialog opens again.
                m_eventSaveColumnConfiguration(m_nColId, m_TxtBoxName.Text,
                    m_RichTxtBoxFormula.Text + '~' + lstrNoOfDecimals);
            }
            // Reached only when every check above has passed; each failure returns before this
            // point.
            this.Close();

        }
        #endregion

        private void m_TxtBoxName_Leave(object sender, EventArgs e)
        {
            
        }

        #region LoadFormulaColumns
        /// <summary>
        /// The order added here is the order shown in the list box. Names are stored exactly as
        /// they are inserted into the formula and matched in Save, so the few passed through
        /// ToUpper match only in upper case, and renaming an entry changes which formulas pass.
        /// </summary>
        private void LoadFormulaColumns()
        {
            m_ArrayListFormulaCols.Add("LTP");
            m_ArrayListFormulaCols.Add("High");
            m_ArrayListFormulaCols.Add("Close");
            m_ArrayListFormulaCols.Add("Bid Qty");
            m_ArrayListFormulaCols.Add("Bid");
            m_ArrayListFormulaCols.Add("Ask Qty");
            m_ArrayListFormulaCols.Add("Ask");
            m_ArrayListFormulaCols.Add("Low");
            m_ArrayListFormulaCols.Add("Open");
            m_ArrayListFormulaCols.Add("Stk Price");
            m_ArrayListFormulaCols.Add("NetChg");
            m_ArrayListFormulaCols.Add("Volume");
            m_ArrayListFormulaCols.Add("52WkHigh");
            m_ArrayListFormulaCols.Add("52WkLow");
            m_ArrayListFormulaCols.Add("Yield Bid");
            m_ArrayListFormulaCols.Add("Yield Ask");
            m_ArrayListFormulaCols.Add("LTY");
            m_ArrayListFormulaCols.Add("Prev High");
            m_ArrayListFormulaCols.Add("Prev Low");
            m_ArrayListFormulaCols.Add("Prev Open");
            m_ArrayListFormulaCols.Add("Prev Vol");
            m_ArrayListFormulaCols.Add("Settlement Price");
            m_ArrayListFormulaCols.Add("NetChgOI");
            m_ArrayListFormulaCols.Add("Book Val");
            m_ArrayListFormulaCols.Add("EPS TTM");
            m_ArrayListFormulaCols.Add("Forecast");
            m_ArrayListFormulaCols.Add("LTQ");
            m_ArrayListFormulaCols.Add("WAP");
            m_ArrayListFormulaCols.Add("WAY");
            m_ArrayListFormulaCols.Add("ATP");
            m_ArrayListFormulaCols.Add("No of Shares");
            m_ArrayListFormulaCols.Add("Spd Over GS");
            m_ArrayListFormulaCols.Add("GS Base Yield");
            m_ArrayListFormulaCols.Add("Prev Settlement Price");
            m_ArrayListFormulaCols.Add("OI");
            m_ArrayListFormulaCols.Add("Prev Deliverable Qty");
            m_ArrayListFormulaCols.Add("Market Lot");
            m_ArrayListFormulaCols.Add("Life Time High");
            m_ArrayListFormulaCols.Add("Life Time Low");
            m_ArrayListFormulaCols.Add("Hist LTP");
            m_ArrayListFormulaCols.Add("Hist OI");
            // Stored upper case, unlike most entries, so a formula must reference these in that
            // form.
            m_ArrayListFormulaCols.Add("Div Ex.Date".ToUpper());
            m_ArrayListFormulaCols.Add("Div RecordDate".ToUpper());
            m_ArrayListFormulaCols.Add("Div DeclaredDate".ToUpper());
            m_ArrayListFormulaCols.Add("Annual DPS");
            m_ArrayListFormulaCols.Add("Last DPS");
            m_ArrayListFormulaCols.Add("Next CorpType".ToUpper());
            m_ArrayListFormulaCols.Add("Next CorpDate".ToUpper());
            m_ArrayListFormulaCols.Add("N.Profit In Crs(Jan-Mar)");
            m_ArrayListFormulaCols.Add("N.Profit In Crs(Apr-Jun)");
            m_ArrayListFormulaCols.Add("N.Profit In Crs(Jul-Sep)");
            m_ArrayListFormulaCols.Add("N.Profit In Crs(Oct-Dec)");
            m_ArrayListFormulaCols.Add("GPM %(Jan-Mar)");
            m_ArrayListFormulaCols.Add("GPM %(Apr-Jun)");
            m_ArrayListFormulaCols.Add("GPM %(Jul-Sep)");
            m_ArrayListFormulaCols.Add("GPM %(Oct-Dec)");
            m_ArrayListFormulaCols.Add("NPM %(Jan-Mar)");
            m_ArrayListFormulaCols.Add("NPM %(Apr-Jun)");
            m_ArrayListFormulaCols.Add("NPM %(Jul-Sep)");
            m_ArrayListFormulaCols.Add("NPM %(Oct-Dec)");
            m_ArrayListFormulaCols.Add("N.Sales In Crs(Jan-Mar)");
            m_ArrayListFormulaCols.Add("N.Sales In Crs(Apr-Jun)");
            m_ArrayListFormulaCols.Add("N.Sales In Crs(Jul-Sep)");
            m_ArrayListFormulaCols.Add("N.Sales In Crs(Oct-Dec)");
            m_ArrayListFormulaCols.Add("EPS(Jan-Mar)");
            m_ArrayListFormulaCols.Add("EPS(Apr-Jun)");
            m_ArrayListFormulaCols.Add("EPS(Jul-Sep)");
            m_ArrayListFormulaCols.Add("EPS(Oct-Dec)");
            
            m_ArrayListFormulaCols.Add("SHP %(Promoter)");
            m_ArrayListFormulaCols.Add("SHP %(Institutions)");
            m_ArrayListFormulaCols.Add("SHP %(MF)");
            m_ArrayListFormulaCols.Add("SHP %(Insurance)");
            m_ArrayListFormulaCols.Add("SHP %(GOI)");
            m_ArrayListFormulaCols.Add("SHP %(FII)");
            m_ArrayListFormulaCols.Add("SHP %(Individual)");
            m_ArrayListFormulaCols.Add("SHP %(Corporates)");
            m_ArrayListFormulaCols.Add("SHP %(NRI/OCB)");
            m_ArrayListFormulaCols.Add("SHP %(FDI)");
            m_ArrayListFormulaCols.Add("SHP %(Custodians)");
            m_ArrayListFormulaCols.Add("SHP %(Other)");

            m_ArrayListFormulaCols.Add("Div Pay Date");

            m_ArrayListFormulaCols.Add("TBQ");
            m_ArrayListFormulaCols.Add("TAQ");
            // Save also accepts the bare variable name "Face Val", apart from this entry.
            m_ArrayListFormulaCols.Add("Face Val(Rs.)");

            m_ArrayListFormulaCols.Add("Prev ATP");
            // Likewise, Save accepts the bare name "Prev Value" on its own, apart from this entry.
            m_ArrayListFormulaCols.Add("Prev Value(Mln)");
        }
        #endregion

        private void CFrmConfigureColumn_Load(object sender, EventArgs e)
        {
            // Binding takes place at Load, after the constructor has filled the list. The list is
            // empty for ids outside 130 to 134 and 296 to 300.
            m_ListBoxFormulaCols.DataSource = m_ArrayListFormulaCols;
            // Clears any selection left by binding, so Add does nothing until the user picks an
            // item.
            m_ListBoxFormulaCols.SelectedIndex = -1;
        }

        /// <summary>
        /// Appends the selected name at the end of the formula, wherever the caret is, with no
        /// operator or space; those are typed by the user. Exactly one item must be selected,
        /// otherwise only focus moves.
        /// </summary>
        private void m_BtnAdd_Click(object sender, EventArgs e)
        {
            
            if (m_ListBoxFormulaCols.SelectedItems.Count == 1)
            {
                // Items come from the bound list of strings, so ToString gives the name as stored
                // there.
                m_RichTxtBoxFormula.AppendText(m_ListBoxFormulaCols.SelectedItem.ToString());
                
            }
            // Returns focus to the formula box so the next operator can be typed straight away.
            m_RichTxtBoxFormula.Focus();
        }
        /// <summary>
        /// Same append as the Add button, but focus stays on the list box.
        /// </summary>
        private void m_ListBoxFormulaCols_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            
            if (m_ListBoxFormulaCols.SelectedItems.Count == 1)
            {
                m_RichTxtBoxFormula.AppendText(m_ListBoxFormulaCols.SelectedItem.ToString());
                
            }
            
        }

        /// <summary>
        /// Closes without raising the save event, so no change is sent.
        /// </summary>
        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Marks as handled any key whose code falls between VAL_ASCII_a and VAL_ASCII_z or between
        /// VAL_ASCII_A and VAL_ASCII_Z of CUIConstants, so those keys are not typed; every other
        /// key passes.
        /// </summary>
        private void m_RichTxtBoxFormula_KeyPress(object sender, KeyPressEventArgs e)
        {
            int lnKeyChar = (int)e.KeyChar;
            if ((lnKeyChar >= CUIConstants.VAL_ASCII_a && lnKeyChar <= CUIConstants.VAL_ASCII_z)
                || (lnKeyChar >= CUIConstants.VAL_ASCII_A && lnKeyChar <= CUIConstants.VAL_ASCII_Z))
                e.Handled = true;
        }

        /// <summary>
        /// Works whichever control has focus because InitializeComponent sets KeyPreview; Escape
        /// closes without saving.
        /// </summary>
        private void CFrmConfigureColumn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Enter in the name box runs the full Save checks, as a click on Save would.
        /// </summary>
        private void m_TxtBoxName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_BtnSave_Click(null, null);
            }
        }

        #region LoadColumns
        /// <summary>
        /// Fills the reserved-name list for Save's duplicate check and runs for every id. Repeated
        /// entries such as "Settlement Price" and "OI" change nothing, since only Contains is used.
        /// Adding a name here makes it unusable as a custom name for every column except the one
        /// whose default it is.
        /// </summary>
        private void LoadColumns()
        {
            m_ArrayListColumns.Add("Exch.".ToUpper());
            m_ArrayListColumns.Add("Inst.".ToUpper());
            m_ArrayListColumns.Add("Descr.".ToUpper());
            m_ArrayListColumns.Add("Symbol".ToUpper());
            m_ArrayListColumns.Add("Time".ToUpper());
            m_ArrayListColumns.Add("Scrip Code".ToUpper());
            m_ArrayListColumns.Add("Group".ToUpper());
            m_ArrayListColumns.Add("Bid Qty".ToUpper());
            m_ArrayListColumns.Add("Bid".ToUpper());
            m_ArrayListColumns.Add("Ask".ToUpper());
            m_ArrayListColumns.Add("Ask Qty".ToUpper());
            m_ArrayListColumns.Add("LTP".ToUpper());
            m_ArrayListColumns.Add("LTY".ToUpper());
            m_ArrayListColumns.Add("NetChg".ToUpper());
            m_ArrayListColumns.Add("%Chg".ToUpper());
            m_ArrayListColumns.Add("Volume".ToUpper());
            m_ArrayListColumns.Add("OI".ToUpper());
            m_ArrayListColumns.Add("Open".ToUpper());
            m_ArrayListColumns.Add("High".ToUpper());
            m_ArrayListColumns.Add("Low".ToUpper());
            m_ArrayListColumns.Add("Close".ToUpper());
            m_ArrayListColumns.Add("Settlement Price".ToUpper());
            m_ArrayListColumns.Add("Prev Settlement Price".ToUpper());
            m_ArrayListColumns.Add("52WkHigh".ToUpper());
            m_ArrayListColumns.Add("52WkLow".ToUpper());
            m_ArrayListColumns.Add("Prev.OI".ToUpper());
            m_ArrayListColumns.Add("NetChgOI".ToUpper());
            m_ArrayListColumns.Add("%ChgOI".ToUpper());
            m_ArrayListColumns.Add("Date-Time".ToUpper());
            m_ArrayListColumns.Add("Expiry".ToUpper());
            m_ArrayListColumns.Add("Stk Price".ToUpper());
            m_ArrayListColumns.Add("Opt. Type".ToUpper());
            m_ArrayListColumns.Add("PQU".ToUpper());
            m_ArrayListColumns.Add("Inst. Name".ToUpper());
            // Col1 to Col10 are the user-defined columns' default names; as reserved names, each
            // can be kept only by its own column.
            m_ArrayListColumns.Add("Col1".ToUpper());
            m_ArrayListColumns.Add("Col2".ToUpper());
            m_ArrayListColumns.Add("Col3".ToUpper());
            m_ArrayListColumns.Add("Col4".ToUpper());
            m_ArrayListColumns.Add("Col5".ToUpper());
            m_ArrayListColumns.Add("Col6".ToUpper());
            m_ArrayListColumns.Add("Col7".ToUpper());
            m_ArrayListColumns.Add("Col8".ToUpper());
            m_ArrayListColumns.Add("Col9".ToUpper());
            m_ArrayListColumns.Add("Col10".ToUpper());
            m_ArrayListColumns.Add("Coupon Rate".ToUpper());
            m_ArrayListColumns.Add("Maturity Date".ToUpper());
            m_ArrayListColumns.Add("Source".ToUpper());
            m_ArrayListColumns.Add("SSymbol".ToUpper());
            m_ArrayListColumns.Add("SSource".ToUpper());
            m_ArrayListColumns.Add("Yield Ask".ToUpper());
            m_ArrayListColumns.Add("Yield Bid".ToUpper());
            m_ArrayListColumns.Add("ATP".ToUpper());
            m_ArrayListColumns.Add("Value(Mln)".ToUpper());
            m_ArrayListColumns.Add("LTQ".ToUpper());
            m_ArrayListColumns.Add("Prev Open".ToUpper());
            m_ArrayListColumns.Add("Prev High".ToUpper());
            m_ArrayListColumns.Add("Prev Low".ToUpper());
            m_ArrayListColumns.Add("Prev Vol".ToUpper());
            m_ArrayListColumns.Add("SeparatorCol1".ToUpper());
            m_ArrayListColumns.Add("SeparatorCol2".ToUpper());
            m_ArrayListColumns.Add("SeparatorCol3".ToUpper());
            m_ArrayListColumns.Add("SeparatorCol4".ToUpper());
            m_ArrayListColumns.Add("SeparatorCol5".ToUpper());
            
            m_ArrayListColumns.Add("Issue Date".ToUpper());
            m_ArrayListColumns.Add("Last IP Date".ToUpper());
            m_ArrayListColumns.Add("Next IP Date".ToUpper());
            m_ArrayListColumns.Add("ISIN".ToUpper());
            m_ArrayListColumns.Add("Ratings".ToUpper());
            m_ArrayListColumns.Add("FREQ.".ToUpper());
            m_ArrayListColumns.Add("Weighted Close".ToUpper());
            m_ArrayListColumns.Add("Typical Price".ToUpper());
            m_ArrayListColumns.Add("Median Price".ToUpper());
            m_ArrayListColumns.Add("EPS TTM".ToUpper());
            m_ArrayListColumns.Add("NetSales TTM(Crs)".ToUpper());
            m_ArrayListColumns.Add("No of Shares".ToUpper());
            m_ArrayListColumns.Add("Book Val".ToUpper());
            m_ArrayListColumns.Add("52WkHigh Date".ToUpper());
            m_ArrayListColumns.Add("52WkLow Date".ToUpper());
            m_ArrayListColumns.Add("P/E Ratio".ToUpper());
            m_ArrayListColumns.Add("P/S Ratio".ToUpper());
            m_ArrayListColumns.Add("P/B Ratio".ToUpper());
            m_ArrayListColumns.Add("M.Cap(Mln)".ToUpper());
            m_ArrayListColumns.Add("Tenor".ToUpper());
            m_ArrayListColumns.Add("Mid Price".ToUpper());
            m_ArrayListColumns.Add("Mid Yield".ToUpper());
            m_ArrayListColumns.Add("News Indicator".ToUpper());
            m_ArrayListColumns.Add("Settlement Date".ToUpper());
            m_ArrayListColumns.Add("Settlement Price".ToUpper());
            m_ArrayListColumns.Add("Prev Settlement Price".ToUpper());
            m_ArrayListColumns.Add("Product Month".ToUpper());
            m_ArrayListColumns.Add("WAP".ToUpper());
            m_ArrayListColumns.Add("WAY".ToUpper());
            m_ArrayListColumns.Add("Spd Over GS".ToUpper());
            m_ArrayListColumns.Add("GS Base Yield".ToUpper());
            m_ArrayListColumns.Add("Country".ToUpper());
            m_ArrayListColumns.Add("Forecast".ToUpper());
            m_ArrayListColumns.Add("Event Time".ToUpper());
            m_ArrayListColumns.Add("Effective Date".ToUpper());
            m_ArrayListColumns.Add("Company".ToUpper());
            m_ArrayListColumns.Add("No of Trades".ToUpper());
            m_ArrayListColumns.Add("HeadLine".ToUpper());
            m_ArrayListColumns.Add("Prev ATP".ToUpper());
            m_ArrayListColumns.Add("Prev Value(Mln)".ToUpper());
            m_ArrayListColumns.Add("PrevToPrevOI".ToUpper());
            m_ArrayListColumns.Add("PrevNetChgOI".ToUpper());
            m_ArrayListColumns.Add("Prev%ChgOI".ToUpper());
            m_ArrayListColumns.Add("PrevNetChg".ToUpper());
            m_ArrayListColumns.Add("Prev%Chg".ToUpper());
            m_ArrayListColumns.Add("Sector".ToUpper());
            m_ArrayListColumns.Add("Last30MinsVolume".ToUpper());
            m_ArrayListColumns.Add("Last30MinsATP".ToUpper());
            m_ArrayListColumns.Add("Last30MinsOI".ToUpper());
            m_ArrayListColumns.Add("Last1HrVolume".ToUpper());
            m_ArrayListColumns.Add("Last1HrATP".ToUpper());
            m_ArrayListColumns.Add("Last1HrOI".ToUpper());
            m_ArrayListColumns.Add("OI".ToUpper());
            m_ArrayListColumns.Add("Prev Deliverable Qty".ToUpper());
            m_ArrayListColumns.Add("Market Lot".ToUpper());
            m_ArrayListColumns.Add("Life Time High".ToUpper());
            m_ArrayListColumns.Add("Life Time Low".ToUpper());
            m_ArrayListColumns.Add("Hist LTP".ToUpper());
            m_ArrayListColumns.Add("Hist OI".ToUpper());
            m_ArrayListColumns.Add("Div Ex.Date".ToUpper());
            m_ArrayListColumns.Add("Div RecordDate".ToUpper());
            m_ArrayListColumns.Add("Div DeclaredDate".ToUpper());
            m_ArrayListColumns.Add("Annual DPS".ToUpper());
            m_ArrayListColumns.Add("Last DPS".ToUpper());
            m_ArrayListColumns.Add("Next CorpType".ToUpper());
            m_ArrayListColumns.Add("Next CorpDate".ToUpper());
            m_ArrayListColumns.Add("NetChgOI".ToUpper());
            // From here on the names are added without ToUpper. They are upper-cased at the end
            // of this method so that they match the upper-cased name compared in Save.
            m_ArrayListColumns.Add("N.Profit In Crs(Jan-Mar)");
            m_ArrayListColumns.Add("N.Profit In Crs(Apr-Jun)");
            m_ArrayListColumns.Add("N.Profit In Crs(Jul-Sep)");
            m_ArrayListColumns.Add("N.Profit In Crs(Oct-Dec)");
            m_ArrayListColumns.Add("GPM %(Jan-Mar)");
            m_ArrayListColumns.Add("GPM %(Apr-Jun)");
            m_ArrayListColumns.Add("GPM %(Jul-Sep)");
            m_ArrayListColumns.Add("GPM %(Oct-Dec)");
            m_ArrayListColumns.Add("NPM %(Jan-Mar)");
            m_ArrayListColumns.Add("NPM %(Apr-Jun)");
            m_ArrayListColumns.Add("NPM %(Jul-Sep)");
            m_ArrayListColumns.Add("NPM %(Oct-Dec)");
            m_ArrayListColumns.Add("N.Sales In Crs(Jan-Mar)");
            m_ArrayListColumns.Add("N.Sales In Crs(Apr-Jun)");
            m_ArrayListColumns.Add("N.Sales In Crs(Jul-Sep)");
            m_ArrayListColumns.Add("N.Sales In Crs(Oct-Dec)");
            m_ArrayListColumns.Add("EPS(Jan-Mar)");
            m_ArrayListColumns.Add("EPS(Apr-Jun)");
            m_ArrayListColumns.Add("EPS(Jul-Sep)");
            m_ArrayListColumns.Add("EPS(Oct-Dec)");
            m_ArrayListColumns.Add("SHP %(Promoter)");
            m_ArrayListColumns.Add("SHP %(Institutions)");
            m_ArrayListColumns.Add("SHP %(MF)");
            m_ArrayListColumns.Add("SHP %(Insurance)");
            m_ArrayListColumns.Add("SHP %(GOI)");
            m_ArrayListColumns.Add("SHP %(FII)");
            m_ArrayListColumns.Add("SHP %(Individual)");
            m_ArrayListColumns.Add("SHP %(Corporates)");
            m_ArrayListColumns.Add("SHP %(NRI/OCB)");
            m_ArrayListColumns.Add("SHP %(FDI)");
            m_ArrayListColumns.Add("SHP %(Custodians)");
            m_ArrayListColumns.Add("SHP %(Other)");
            m_ArrayListColumns.Add("Div Pay Date");
            m_ArrayListColumns.Add("TBQ");
            m_ArrayListColumns.Add("TAQ");
            m_ArrayListColumns.Add("Face Val(Rs.)");
            // Entries are objects in the ArrayList, hence ToString; each is written back at the
            // same index, so count and order stay as added.
            for (int lIndex = 0; lIndex < m_ArrayListColumns.Count; lIndex++)
                m_ArrayListColumns[lIndex] = m_ArrayListColumns[lIndex].ToString().ToUpper();
}
        #endregion

        #region GetDefaultName
        /// <summary>
        /// Maps a column id to its default name by assigning the ref argument; an id with no case
        /// leaves the argument unchanged. Case order has no effect, as every label is a distinct
        /// constant. A default name need not be in LoadColumns' list; the exemption in Save only
        /// matters for names that are.
        /// </summary>
        private void GetDefaultName(int f_nColId, ref string f_strDefaultName)
        {
            switch (f_nColId)
            {
                // Ids 100 to 127 each have a case here; 128 and 129 have none and keep the empty
                // default.
                case 100:
                    f_strDefaultName = "Exch.";
                    break;
                case 101:
                    f_strDefaultName = "Inst.";
                    break;
                case 102:
                    f_strDefaultName = "Descr.";
                    break;
                case 103:
                    f_strDefaultName = "Symbol";
                    break;
                case 104:
                    f_strDefaultName = "Time";
                    break;
                case 105:
                    f_strDefaultName = "Scrip Code";
                    break;
                case 106:
                    f_strDefaultName = "Group";
                    break;
                case 107:
                    f_strDefaultName = "Bid Qty";
                    break;
                case 108:
                    f_strDefaultName = "Bid";
                    break;
                case 109:
                    f_strDefaultName = "Ask";
                    break;
                case 110:
                    f_strDefaultName = "Ask Qty";
                    break;
                case 111:
                    f_strDefaultName = "LTP";
                    break;
                // 135 lies just past 134, so the constructor treats it as a column without
                // formulas.
                case 135:
                    f_strDefaultName = "LTY";
                    break;
                case 112:
                    f_strDefaultName = "NetChg";
                    break;
                case 113:
                    f_strDefaultName = "%Chg";
                    break;
                case 114:
                    f_strDefaultName = "Volume";
                    break;
                case 115:
                    f_strDefaultName = "OI";
                    break;
                case 116:
                    f_strDefaultName = "Open";
                    break;
                case 117:
                    f_strDefaultName = "High";
                    break;
                case 118:
                    f_strDefaultName = "Low";
                    break;
                case 119:
                    f_strDefaultName = "Close";
                    break;
                case 120:
                    f_strDefaultName = "Expiry";
                    break;
                case 121:
                    f_strDefaultName = "Stk Price";
                    break;
                case 122:
                    f_strDefaultName = "Opt. Type";
                    break;
                case 123:
                    f_strDefaultName = "Instrument Identifier";
                    break;
                case 124:
                    f_strDefaultName = "Identifier of Underlying";
                    break;
                case 125:
                    f_strDefaultName = "Last Traded Time";
                    break;
                case 126:
                    f_strDefaultName = "PQU";
                    break;
                case 127:
                    f_strDefaultName = "Inst. Name";
                    break;
                // Ids 130 to 134 and 296 to 300 are the user-defined columns. They have formula
                // editing, which the constructor's range check grants to them only.
                case 130:
                    f_strDefaultName = "Col1";
                    break;
                case 131:
                    f_strDefaultName = "Col2";
                    break;
                case 132:
                    f_strDefaultName = "Col3";
                    break;
                case 133:
                    f_strDefaultName = "Col4";
                    break;
                case 134:
                    f_strDefaultName = "Col5";
                    break;
                // Col6 to Col10 continue the numbering at 296 to 300; ids 288 to 295 have no case
                // here.
                case 296:
                    f_strDefaultName = "Col6";
                    break;
                case 297:
                    f_strDefaultName = "Col7";
                    break;
                case 298:
                    f_strDefaultName = "Col8";
                    break;
                case 299:
                    f_strDefaultName = "Col9";
                    break;
                case 300:
                    f_strDefaultName = "Col10";
                    break;
                case 136:
                    f_strDefaultName = "52WkHigh";
                    break;
                case 137:
                    f_strDefaultName = "52WkLow";
                    break;
                case 138:
                    f_strDefaultName = "Prev.OI";
                    break;
                case 139:
                    f_strDefaultName = "NetChgOI";
                    break;
                case 140:
                    f_strDefaultName = "%ChgOI";
                    break;
                case 141:
                    f_strDefaultName = "Date-Time";
                    break;
                case 147:
                    f_strDefaultName = "Coupon Rate";
                    break;
                case 148:
                    f_strDefaultName = "Maturity Date";
                    break;
                case 149:
                    f_strDefaultName = "Source";
                    break;
                case 150:
                    f_strDefaultName = "SSymbol";
                    break;
                case 151:
                    f_strDefaultName = "SSource";
                    break;
                case 152:
                    f_strDefaultName = "Yield Ask";
                    break;
                case 153:
                    f_strDefaultName = "Yield Bid";
                    break;
                case 154:
                    f_strDefaultName = "ATP";
                    break;
                case 155:
                    f_strDefaultName = "Value(Mln)";
                    break;
                case 156:
                    f_strDefaultName = "LTQ";
                    break;

                case 215:
                    f_strDefaultName = "Prev Deliverable Qty";
                    break;
                // "Prev Beta" is not in LoadColumns' list, so it is not reserved as a custom name.
                case 216:
                    f_strDefaultName = "Prev Beta";
                    break;
                case 157:
                    f_strDefaultName = "Prev Open";
                    break;
                case 158:
                    f_strDefaultName = "Prev High";
                    break;
                case 159:
                    f_strDefaultName = "Prev Low";
                    break;
                case 160:
                    f_strDefaultName = "Prev Vol";
                    break;

                // This name appears in both the reserved list and the formula list.
                case 161:
                    f_strDefaultName = "Face Val(Rs.)";
                    break;

                case 162:
                    f_strDefaultName = "Issue Date";
                    break;
                case 163:
                    f_strDefaultName = "Last IP Date";
                    break;
                case 164:
                    f_strDefaultName = "Next IP Date";
                    break;
                case 165:
                    f_strDefaultName = "ISIN";
                    break;
                case 166:
                    f_strDefaultName = "Ratings";
                    break;
                case 167:
                    f_strDefaultName = "FREQ.";
                    break;
                case 168:
                    f_strDefaultName = "Weighted Close";
                    break;
                case 169:
                    f_strDefaultName = "Typical Price";
                    break;
                case 170:
                    f_strDefaultName = "Median Price";
                    break;
                case 171:
                    f_strDefaultName = "EPS TTM";
                    break;
                case 172:
                    f_strDefaultName = "NetSales TTM(Crs)";
                    break;
                case 173:
                    f_strDefaultName = "No of Shares";
                    break;
                case 174:
                    f_strDefaultName = "Book Val";
                    break;
                case 175:
                    f_strDefaultName = "52WkHigh Date";
                    break;
                case 176:
                    f_strDefaultName = "52WkLow Date";
                    break;
                case 177:
                    f_strDefaultName = "P/E Ratio";
                    break;
                case 178:
                    f_strDefaultName = "P/S Ratio";
                    break;
                case 179:
                    f_strDefaultName = "P/B Ratio";
                    break;
                case 180:
                    f_strDefaultName = "M.Cap(Mln)";
                    break;
               
                case 182:
                    f_strDefaultName = "Tenor";
                    break;

                case 184:
                    f_strDefaultName = "Mid Price";
                    break;
                case 183:
                    f_strDefaultName = "Mid Yield";
                    break;
                case 181:
                    f_strDefaultName = "News Indicator";
                    break;


                case 188:
                    f_strDefaultName = "Market Lot";
                    break;

                case 187:
                    f_strDefaultName = "Product Month";
                    break;
                    
                case 186:
                    f_strDefaultName = "Settlement Price";
                    break;

                case 200:
                    f_strDefaultName = "Prev Settlement Price";
                    break;
                case 189:
                    f_strDefaultName = "WAP";
                    break;
                case 190:
                    f_strDefaultName = "WAY";
                    break;
                case 191:
                    f_strDefaultName = "Spd Over GS";
                    break;
                case 192:
                    f_strDefaultName = "GS Base Yield";
                    break;
                case 193:
                    f_strDefaultName = "Country";
                    break;
                case 194:
                    f_strDefaultName = "Forecast";
                    break;
                case 195:
                    f_strDefaultName = "Event Time";
                    break;
                case 196:
                    f_strDefaultName = "Effective Date";
                    break;
                case 197:
                    f_strDefaultName = "Company";
                    break;
                case 198:
                    f_strDefaultName = "No of Trades";
                    break;

                case 199:
                    f_strDefaultName = "HeadLine";
                    break;
                case 201:
                    f_strDefaultName = "Prev ATP";
                    break;
                case 202:
                    f_strDefaultName = "Prev Value(Mln)";
                    break;


                case 203:
                    f_strDefaultName = "PrevToPrevOI";
                    break;
                case 204:
                    f_strDefaultName = "PrevNetChgOI";
                    break;
                case 205:
                    f_strDefaultName = "Prev%ChgOI";
                    break;
                case 206:
                    f_strDefaultName = "PrevNetChg";
                    break;
                case 207:
                    f_strDefaultName = "Prev%Chg";
                    break;

                case 208:
                        f_strDefaultName = "Sector";
                    break;
                case 209:
                    f_strDefaultName = "Last30MinsVolume";
                    break;
                case 210:
                    f_strDefaultName = "Last30MinsATP";
                    break;
                case 211:
                    f_strDefaultName = "Last30MinsOI";
                    break;
                case 212:
                    f_strDefaultName = "Last1HrVolume";
                    break;
                case 213:
                    f_strDefaultName = "Last1HrATP";
                    break;
                case 214:
                    f_strDefaultName = "Last1HrOI";
                    break;

                // The names for ids 268 to 287 and 301 to 306 are not in LoadColumns' list, so
                // none of them is reserved as a custom name.
                case 268:
                    f_strDefaultName = "WkOpen";
                    break;
                case 269:
                    f_strDefaultName = "WkHigh";
                    break;
                case 270:
                    f_strDefaultName = "WkLow";
                    break;
                case 271:
                    f_strDefaultName = "Prev.WkClose";
                    break;
                case 272:
                    f_strDefaultName = "Mth.Open";
                    break;
                case 273:
                    f_strDefaultName = "Mth.High";
                    break;
                case 274:
                    f_strDefaultName = "Mth.Low";
                    break;
                case 275:
                    f_strDefaultName = "Prev.Mth.Close";
                    break;
                case 276:
                    f_strDefaultName = "P/C Ratio";
                    break;
                case 277:
                    f_strDefaultName = "P/C Ratio(Cum.)";
                    break;
                case 278:
                    f_strDefaultName = "Dated Column1";
                    break;
                case 279:
                    f_strDefaultName = "Dated Column2";
                    break;
                case 280:
                    f_strDefaultName = "Dated Column3";
                    break;
                case 281:
                    f_strDefaultName = "Dated Column4";
                    break;
                case 282:
                    f_strDefaultName = "Dated Column5";
                    break;
                case 283:
                    f_strDefaultName = "20DMA";
                    break;
                case 286:
                    f_strDefaultName = "200DMA";
                    break;
                case 284:
                    f_strDefaultName = "50DMA";
                    break;
                case 285:
                    f_strDefaultName = "100DMA";
                    break;
                case 287:
                    f_strDefaultName = "Var%";
                    break;
                case 306:
                    f_strDefaultName = "5 Days Volume Average";
                    break;
                case 301:
                    f_strDefaultName = "RSI 14";
                    break;
                case 302:
                    f_strDefaultName = "Prev.WkHigh";
                    break;
                case 303:
                    f_strDefaultName = "Prev.WkLow";
                    break;
                case 304:
                    f_strDefaultName = "Prev.MthHigh";
                    break;
                case 305:
                    f_strDefaultName = "Prev.MthLow";
                    break;

                // Ids 228 to 267 use names found in both LoadColumns and LoadFormulaColumns; those
                // lists hold some of them in upper case, while the default here is mixed case and
                // is upper-cased by Save before comparing.
                case 228:
                    f_strDefaultName = "Div Ex.Date";
                    break;

                case 229:
                    f_strDefaultName = "Div RecordDate";
                    break;


                case 230:
                    f_strDefaultName = "Div DeclaredDate";
                    break;


                case 231:
                    f_strDefaultName = "Annual DPS";
                    break;

                case 232:
                    f_strDefaultName = "Last DPS";
                    break;
                
                case 233:
                    f_strDefaultName = "Next CorpType";
                    break;

                case 234:
                    f_strDefaultName = "Next CorpDate";
                    break;

                case 235:
                    f_strDefaultName = "N.Profit In Crs(Jan-Mar)";
                    break;
                case 236:
                    f_strDefaultName = "N.Profit In Crs(Apr-Jun)";
                    break;
                case 237:
                    f_strDefaultName = "N.Profit In Crs(Jul-Sep)";
                    break;
                case 238:
                    f_strDefaultName = "N.Profit In Crs(Oct-Dec)";
                    break;
                case 239:
                    f_strDefaultName = "GPM %(Jan-Mar)";
                    break;
                case 240:
                    f_strDefaultName = "GPM %(Apr-Jun)";
                    break;
                case 241:
                    f_strDefaultName = "GPM %(Jul-Sep)";
                    break;
                case 242:
                    f_strDefaultName = "GPM %(Oct-Dec)";
                    break;
                case 243:
                    f_strDefaultName = "NPM %(Jan-Mar)";
                    break;
                case 244:
                    f_strDefaultName = "NPM %(Apr-Jun)";
                    break;
                case 245:
                    f_strDefaultName = "NPM %(Jul-Sep)";
                    break;
                case 246:
                    f_strDefaultName = "NPM %(Oct-Dec)";
                    break;
                case 247:
                    f_strDefaultName = "N.Sales In Crs(Jan-Mar)";
                    break;
                case 248:
                    f_strDefaultName = "N.Sales In Crs(Apr-Jun)";
                    break;
                case 249:
                    f_strDefaultName = "N.Sales In Crs(Jul-Sep)";
                    break;
                case 250:
                    f_strDefaultName = "N.Sales In Crs(Oct-Dec)";
                    break;
                case 251:
                    f_strDefaultName = "EPS(Jan-Mar)";
                    break;
                case 252:
                    f_strDefaultName = "EPS(Apr-Jun)";
                    break;
                case 253:
                    f_strDefaultName = "EPS(Jul-Sep)";
                    break;
                case 254:
                    f_strDefaultName = "EPS(Oct-Dec)";
                    break;
                
                
                case 255:
                    f_strDefaultName = "SHP %(Promoter)";
                   break;

               case 256:
                   f_strDefaultName = "SHP %(Institutions)";
                   break;

               case 257:
                   f_strDefaultName = "SHP %(MF)";
                   break;

               case 258:
                   f_strDefaultName = "SHP %(Insurance)";
                   break;

               case 259:
                   f_strDefaultName = "SHP %(GOI)";
                   break;
               case 260:
                   f_strDefaultName = "SHP %(FII)";
                   break;
               case 261:
                   f_strDefaultName = "SHP %(Individual)";
                   break;
               
               case 262:
                   f_strDefaultName = "SHP %(Corporates)";
                   break;

               case 263:
                   f_strDefaultName = "SHP %(NRI/OCB)";
                   break;

               case 264:
                   f_strDefaultName = "SHP %(FDI)";
                   break;

               case 265:
                   f_strDefaultName = "SHP %(Custodians)";
                   break;

               case 266:
                   f_strDefaultName = "SHP %(Other)";
                   break;

               case 267:
                   f_strDefaultName = "Div Pay Date";
                   break;
               // 217 and 218 come last in the switch but are matched like any other case.
               case 217:
                   f_strDefaultName = "TBQ";
                   break;
               case 218:
                   f_strDefaultName = "TAQ";
                   break;                
            }
        }
        #endregion

        /// <summary>
        /// Puts back the mixed-case default, which Save accepts because its upper-cased form equals
        /// the upper-cased default. For an id with no default this empties the box, and Save then
        /// stops at the blank-name check.
        /// </summary>
        private void m_BtnSetDefault_Click(object sender, EventArgs e)
        {
            m_TxtBoxName.Text = m_strDefaultName;
        }

        /// <summary>
        /// Limits typing in the decimals box: backspace always passes; while the text is one
        /// character long every other key is blocked; otherwise only keys from VAL_ASCII_2 to
        /// VAL_ASCII_6 of CUICommonConstants pass. Replacing "4" takes two keys: backspace gives
        /// "", then "5" is accepted. Arrow keys raise no KeyPress, so stepping through the items is
        /// not affected.
        /// </summary>
        private void m_DomainUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            int lnKeyChar = e.KeyChar;
            if (lnKeyChar == CUICommonConstants.VAL_ASCII_BACKSPACE)
            {
                e.Handled = false;
                return;
            }
            // Tested after backspace so a single character can still be deleted; typing over a
            // selected single character is blocked too.
            if (m_DomainUpDown.Text.Length == 1)
            {
                e.Handled = true ;
                return;
            }
            if (lnKeyChar >= CUICommonConstants.VAL_ASCII_2 && lnKeyChar <= CUICommonConstants.VAL_ASCII_6)
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        #region Dispose
        /// <summary>
        /// Releases the components container, which owns the tooltip, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout that other methods rely on: the decimals items are added in the order 6,
        /// 5, 4, 3, 2, so index i holds 6 minus i; the name box has MaxLength 20; KeyPreview is
        /// true, which the Escape handler needs; Load and the key and click handlers are wired
        /// here; and the two notice labels start hidden, overlapping the list box area inside the
        /// formula group box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ToolTipConfigureColumn = new System.Windows.Forms.ToolTip(this.components);
            this.m_ListBoxFormulaCols = new CLorvaDexListBox();
            this.m_BtnAdd = new CTickerPlantButton();
            this.m_RichTxtBoxFormula = new CTickerPlantRichTextBox();
            this.m_BtnSetDefault = new CTickerPlantButton();
            this.m_TxtBoxName = new CLorvaDexTextBoxAlphaNum();
            this.m_BtnClose = new CTickerPlantButton();
            this.m_BtnSave = new CTickerPlantButton();
            this.m_GrpBoxColumnNameConfig = new System.Windows.Forms.GroupBox();
            this.m_LabelName = new CTickerPlantLabel();
            this.m_GrpBoxFormulaConfig = new System.Windows.Forms.GroupBox();
            this.m_DomainUpDown = new CTickerPlantDomainUpDown();
            this.m_LabelNoOfDecimals = new CTickerPlantLabel();
            this.m_LabelSelectCols = new CTickerPlantLabel();
            this.m_LabelFormula = new CTickerPlantLabel();
            this.m_LabelMessage = new CTickerPlantLabel();
            this.m_LabelFormulaNotApplicable = new CTickerPlantLabel();
            this.m_GrpBoxColumnNameConfig.SuspendLayout();
            this.m_GrpBoxFormulaConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ListBoxFormulaCols
            // 
            this.m_ListBoxFormulaCols.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListBoxFormulaCols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListBoxFormulaCols.FormattingEnabled = true;
            this.m_ListBoxFormulaCols.Location = new System.Drawing.Point(16, 46);
            this.m_ListBoxFormulaCols.Name = "m_ListBoxFormulaCols";
            this.m_ListBoxFormulaCols.Size = new System.Drawing.Size(120, 93);
            this.m_ListBoxFormulaCols.TabIndex = 6;
            this.m_ToolTipConfigureColumn.SetToolTip(this.m_ListBoxFormulaCols, "Double click on Column names or select Columns and add  to use in formula");
            this.m_ListBoxFormulaCols.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_ListBoxFormulaCols_MouseDoubleClick);
            // 
            // m_BtnAdd
            // 
            this.m_BtnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnAdd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnAdd.Location = new System.Drawing.Point(149, 76);
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.Size = new System.Drawing.Size(35, 25);
            this.m_BtnAdd.TabIndex = 7;
            this.m_BtnAdd.Text = ">>";
            this.m_ToolTipConfigureColumn.SetToolTip(this.m_BtnAdd, "Add Selected Column in Formula");
            this.m_BtnAdd.UseVisualStyleBackColor = true;
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);
            // 
            // m_RichTxtBoxFormula
            // 
            this.m_RichTxtBoxFormula.AutoWordSelection = true;
            this.m_RichTxtBoxFormula.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_RichTxtBoxFormula.Location = new System.Drawing.Point(197, 46);
            this.m_RichTxtBoxFormula.Name = "m_RichTxtBoxFormula";
            this.m_RichTxtBoxFormula.Size = new System.Drawing.Size(275, 93);
            this.m_RichTxtBoxFormula.TabIndex = 3;
            this.m_RichTxtBoxFormula.Text = "";
            this.m_ToolTipConfigureColumn.SetToolTip(this.m_RichTxtBoxFormula, "Formula");
            this.m_RichTxtBoxFormula.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_RichTxtBoxFormula_KeyPress);
            // 
            // m_BtnSetDefault
            // 
            this.m_BtnSetDefault.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSetDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSetDefault.Location = new System.Drawing.Point(16, 47);
            this.m_BtnSetDefault.Name = "m_BtnSetDefault";
            this.m_BtnSetDefault.Size = new System.Drawing.Size(141, 25);
            this.m_BtnSetDefault.TabIndex = 9;
            this.m_BtnSetDefault.Text = "Restore Default Name";
            this.m_ToolTipConfigureColumn.SetToolTip(this.m_BtnSetDefault, "Reset Column name to its default name");
            this.m_BtnSetDefault.UseVisualStyleBackColor = true;
            this.m_BtnSetDefault.Click += new System.EventHandler(this.m_BtnSetDefault_Click);
            // 
            // m_TxtBoxName
            // 
            this.m_TxtBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxName.Location = new System.Drawing.Point(138, 18);
            this.m_TxtBoxName.MaxLength = 20;
            this.m_TxtBoxName.Name = "m_TxtBoxName";
            this.m_TxtBoxName.Size = new System.Drawing.Size(136, 21);
            this.m_TxtBoxName.TabIndex = 1;
            this.m_ToolTipConfigureColumn.SetToolTip(this.m_TxtBoxName, "The name that will appear in MarketWatch window.");
            this.m_TxtBoxName.Leave += new System.EventHandler(this.m_TxtBoxName_Leave);
            this.m_TxtBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxName_KeyPress);
            this.m_TxtBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxName_KeyDown);
            // 
            // m_BtnClose
            // 
            this.m_BtnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClose.Location = new System.Drawing.Point(257, 270);
            this.m_BtnClose.Name = "m_BtnClose";
            this.m_BtnClose.Size = new System.Drawing.Size(67, 25);
            this.m_BtnClose.TabIndex = 8;
            this.m_BtnClose.Text = "Close";
            this.m_ToolTipConfigureColumn.SetToolTip(this.m_BtnClose, "Close");
            this.m_BtnClose.UseVisualStyleBackColor = true;
            this.m_BtnClose.Click += new System.EventHandler(this.m_BtnClose_Click);
            // 
            // m_BtnSave
            // 
            this.m_BtnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSave.Location = new System.Drawing.Point(171, 270);
            this.m_BtnSave.Name = "m_BtnSave";
            this.m_BtnSave.Size = new System.Drawing.Size(67, 25);
            this.m_BtnSave.TabIndex = 4;
            this.m_BtnSave.Text = "Save";
            this.m_ToolTipConfigureColumn.SetToolTip(this.m_BtnSave, "Save Column Configuration");
            this.m_BtnSave.UseVisualStyleBackColor = true;
            this.m_BtnSave.Click += new System.EventHandler(this.m_BtnSave_Click);
            // 
            // m_GrpBoxColumnNameConfig
            // 
            this.m_GrpBoxColumnNameConfig.Controls.Add(this.m_LabelName);
            this.m_GrpBoxColumnNameConfig.Controls.Add(this.m_BtnSetDefault);
            this.m_GrpBoxColumnNameConfig.Controls.Add(this.m_TxtBoxName);
            this.m_GrpBoxColumnNameConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_GrpBoxColumnNameConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxColumnNameConfig.Location = new System.Drawing.Point(6, 6);
            this.m_GrpBoxColumnNameConfig.Name = "m_GrpBoxColumnNameConfig";
            this.m_GrpBoxColumnNameConfig.Padding = new System.Windows.Forms.Padding(6);
            this.m_GrpBoxColumnNameConfig.Size = new System.Drawing.Size(482, 81);
            this.m_GrpBoxColumnNameConfig.TabIndex = 10;
            this.m_GrpBoxColumnNameConfig.TabStop = false;
            this.m_GrpBoxColumnNameConfig.Text = "Column Name Configuration : ";
            // 
            // m_LabelName
            // 
            this.m_LabelName.AutoSize = true;
            this.m_LabelName.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelName.Location = new System.Drawing.Point(16, 26);
            this.m_LabelName.Name = "m_LabelName";
            this.m_LabelName.Size = new System.Drawing.Size(94, 13);
            this.m_LabelName.TabIndex = 0;
            this.m_LabelName.Text = "Custom Name : ";
            // 
            // m_GrpBoxFormulaConfig
            // 
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_DomainUpDown);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_LabelNoOfDecimals);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_LabelSelectCols);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_LabelFormula);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_ListBoxFormulaCols);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_BtnAdd);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_RichTxtBoxFormula);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_LabelMessage);
            this.m_GrpBoxFormulaConfig.Controls.Add(this.m_LabelFormulaNotApplicable);
            this.m_GrpBoxFormulaConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_GrpBoxFormulaConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxFormulaConfig.Location = new System.Drawing.Point(6, 87);
            this.m_GrpBoxFormulaConfig.Margin = new System.Windows.Forms.Padding(6);
            this.m_GrpBoxFormulaConfig.Name = "m_GrpBoxFormulaConfig";
            this.m_GrpBoxFormulaConfig.Padding = new System.Windows.Forms.Padding(6);
            this.m_GrpBoxFormulaConfig.Size = new System.Drawing.Size(482, 177);
            this.m_GrpBoxFormulaConfig.TabIndex = 10;
            this.m_GrpBoxFormulaConfig.TabStop = false;
            this.m_GrpBoxFormulaConfig.Text = "Formula Configuration : ";
            // 
            // m_DomainUpDown
            // 
            this.m_DomainUpDown.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_DomainUpDown.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_DomainUpDown.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DomainUpDown.Items.Add("6");
            this.m_DomainUpDown.Items.Add("5");
            this.m_DomainUpDown.Items.Add("4");
            this.m_DomainUpDown.Items.Add("3");
            this.m_DomainUpDown.Items.Add("2");
            this.m_DomainUpDown.Location = new System.Drawing.Point(125, 150);
            this.m_DomainUpDown.Name = "m_DomainUpDown";
            this.m_DomainUpDown.Size = new System.Drawing.Size(40, 21);
            this.m_DomainUpDown.TabIndex = 11;
            this.m_DomainUpDown.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_DomainUpDown_KeyPress);
            // 
            // m_LabelNoOfDecimals
            // 
            this.m_LabelNoOfDecimals.AutoSize = true;
            this.m_LabelNoOfDecimals.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNoOfDecimals.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNoOfDecimals.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelNoOfDecimals.Location = new System.Drawing.Point(16, 152);
            this.m_LabelNoOfDecimals.Name = "m_LabelNoOfDecimals";
            this.m_LabelNoOfDecimals.Size = new System.Drawing.Size(103, 13);
            this.m_LabelNoOfDecimals.TabIndex = 10;
            this.m_LabelNoOfDecimals.Text = "No. of decimals  : ";
            // 
            // m_LabelSelectCols
            // 
            this.m_LabelSelectCols.AutoSize = true;
            this.m_LabelSelectCols.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSelectCols.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSelectCols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelSelectCols.Location = new System.Drawing.Point(16, 19);
            this.m_LabelSelectCols.Name = "m_LabelSelectCols";
            this.m_LabelSelectCols.Size = new System.Drawing.Size(99, 13);
            this.m_LabelSelectCols.TabIndex = 5;
            this.m_LabelSelectCols.Text = "Select Columns :";
            // 
            // m_LabelFormula
            // 
            this.m_LabelFormula.AutoSize = true;
            this.m_LabelFormula.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFormula.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFormula.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelFormula.Location = new System.Drawing.Point(197, 19);
            this.m_LabelFormula.Name = "m_LabelFormula";
            this.m_LabelFormula.Size = new System.Drawing.Size(62, 13);
            this.m_LabelFormula.TabIndex = 2;
            this.m_LabelFormula.Text = "Formula : ";
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelMessage.Location = new System.Drawing.Point(16, 54);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(307, 13);
            this.m_LabelMessage.TabIndex = 9;
            this.m_LabelMessage.Text = "You can apply formula only for User Defined Columns.";
            this.m_LabelMessage.Visible = false;
            // 
            // m_LabelFormulaNotApplicable
            // 
            this.m_LabelFormulaNotApplicable.AutoSize = true;
            this.m_LabelFormulaNotApplicable.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFormulaNotApplicable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFormulaNotApplicable.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelFormulaNotApplicable.Location = new System.Drawing.Point(16, 27);
            this.m_LabelFormulaNotApplicable.Name = "m_LabelFormulaNotApplicable";
            this.m_LabelFormulaNotApplicable.Size = new System.Drawing.Size(238, 13);
            this.m_LabelFormulaNotApplicable.TabIndex = 8;
            this.m_LabelFormulaNotApplicable.Text = "Formula is not Applicable for this column.";
            this.m_LabelFormulaNotApplicable.Visible = false;
            // 
            // CFrmConfigureColumn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 307);
            this.Controls.Add(this.m_GrpBoxFormulaConfig);
            this.Controls.Add(this.m_GrpBoxColumnNameConfig);
            this.Controls.Add(this.m_BtnClose);
            this.Controls.Add(this.m_BtnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = CCommonFunctions.GetIcon();
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmConfigureColumn";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configure Column";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmConfigureColumn_KeyDown);
            this.Load += new System.EventHandler(this.CFrmConfigureColumn_Load);
            this.m_GrpBoxColumnNameConfig.ResumeLayout(false);
            this.m_GrpBoxColumnNameConfig.PerformLayout();
            this.m_GrpBoxFormulaConfig.ResumeLayout(false);
            this.m_GrpBoxFormulaConfig.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
