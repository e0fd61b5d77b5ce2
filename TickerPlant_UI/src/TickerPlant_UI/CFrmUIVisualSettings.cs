/*
 * Dialog that lets a user edit the appearance settings of the window that owns it and returns the
 * result through an event. The caller sets Owner, passes the current CVisualSettingStructure to
 * SetVisualSettings, and then shows the form. Load paints each picker button from the copied
 * properties and enables or disables controls by substring tests on Owner.Tag. Each picker handler
 * opens a shared colour or font dialog seeded with the current value and, on OK, updates both the
 * property and the button. The OK button builds a new structure from the properties and raises
 * IntializeNewVisualSettings without closing the form, while Cancel and Escape close it without
 * raising anything.
 */
using TickerPlant_Common;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TickerPlant_UI
{
    public partial class CFrmUIVisualSettings : Form
    {
        #region Declaration
        /// <summary>
        /// Holds the structure last passed to SetVisualSettings so that m_BtnDefault_Click can
        /// re-apply it and discard any picks made since.
        /// </summary>
        private CVisualSettingStructure m_objVisualSettings;
        /// <summary>
        /// Raised only by m_BtnOK_Click, with a newly built structure and m_ChkBoxSave.Checked as
        /// the second argument.
        /// </summary>
        public event ApplyNewVisualSettings IntializeNewVisualSettings;
        public event m_objFrmVisualSettingsProcess m_eventVisualSettingsProcess;
        public delegate void m_objFrmVisualSettingsProcess();
        /// <summary>
        /// Returns a fixed name string; no instance state is involved.
        /// </summary>
        public static string GetVisualSettingsString()
        {
            return "CFrmVisualSettings";
        }
        /// <summary>
        /// Signature of IntializeNewVisualSettings: the new settings, and whether the Save box was
        /// checked.
        /// </summary>
        public delegate void ApplyNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave);
        #endregion

        #region Method
        /// <summary>
        /// One colour dialog shared by every colour picker. Each handler sets its Color to that
        /// picker's current value before showing it, so the dialog never opens on the colour chosen
        /// for another button.
        /// </summary>
        private ColorDialog m_objColorDialog = new ColorDialog();
        /// <summary>
        /// Result of the last dialog shown. Each picker handler overwrites it and reads it right
        /// after ShowDialog.
        /// </summary>
        private System.Windows.Forms.DialogResult m_objDialogResult;
        /// <summary>
        /// Font dialog shared by the grid font and label font buttons, and seeded the same way as
        /// the colour dialog before each use.
        /// </summary>
        private FontDialog m_objFontDialog = new FontDialog();
        private Color m_objBackColor;
        private Color m_objEvenColor;
        private Color m_objOddColor;
        private Color m_objForeColor;
        private String m_objFontName;
        private Single m_nFontSize;
        private FontStyle m_nFontStyle;
        private int m_nExtraSpacing = 1; //1 is actually the Default Value for Extra Spacing.
        private DataGridViewCellBorderStyle m_DataGridViewCellBorderStyleGridLines;
        private Color m_objGridColor;
        private Color m_objUptick;
        private Color m_objEvenRow;
        private Color m_objBounceBar;
        private Color m_objHighlightBar;
        private Color m_objDownTick;
        private Color m_objOddRow;
        private Font m_objButtonFont;

        //Label Color
        private Color m_objLblBackColor;
        private Color m_objLblForeColor;

        private String m_objLblFontName;
        private Single m_nLblFontSize;
        private FontStyle m_nLblFontStyle;

        //For Column Header
        private Color m_objColBackColor;
        private Color m_objColForeColor;
        /// <summary>
        /// Only builds the controls. Load reads the properties that SetVisualSettings fills, so
        /// that call is expected before the form is shown; otherwise the buttons get default Color
        /// and font values.
        /// </summary>
        public CFrmUIVisualSettings()
        {
            InitializeComponent();

        }
        public Color Backcolor
        {
            get { return m_objBackColor; }
            set { m_objBackColor = value; }
        }
        public Color EvenColor
        {
            get { return m_objEvenColor; }
            set { m_objEvenColor = value; }
        }
        public Color OddColor
        {
            get { return m_objOddColor; }
            set { m_objOddColor = value; }
        }
        public Color Forecolor
        {
            get { return m_objForeColor; }
            set { m_objForeColor = value; }
        }
        public String FontName
        {
            get { return m_objFontName; }
            set { m_objFontName = value; }
        }
        public Single FontSize
        {
            get { return m_nFontSize; }
            set { m_nFontSize = value; }
        }
        /// <summary>
        /// The property has the same name as its type. Inside this class, FontStyle.Bold still
        /// resolves to the enum member, because C# lets a member that shares its type's name be
        /// used this way.
        /// </summary>
        public FontStyle FontStyle
        {
            get { return m_nFontStyle; }
            set { m_nFontStyle = value; }
        }
        /// <summary>
        /// The Show Grid box writes only None or Single here. Any other style passes through from
        /// the structure unless a change of the box's Checked value rewrites it.
        /// </summary>
        public DataGridViewCellBorderStyle GridLines
        {
            get { return m_DataGridViewCellBorderStyleGridLines; }
            set { m_DataGridViewCellBorderStyleGridLines = value; }
        }
        public Color Gridcolor
        {
            get { return m_objGridColor; }
            set { m_objGridColor = value; }
        }
        public Int32 ExtraSpacing
        {
            get { return m_nExtraSpacing; }
            set { m_nExtraSpacing = value; }
        }
        /// <summary>
        /// Set from the structure only for owners in SetVisualSettings' tick list; for any other
        /// owner it keeps its earlier value.
        /// </summary>
        public Color Uptick
        {
            get { return m_objUptick; }
            set { m_objUptick = value; }
        }
        public Color EvenRow
        {
            get { return m_objEvenRow; }
            set { m_objEvenRow = value; }
        }
        public Color BounceBar
        {
            get { return m_objBounceBar; }
            set { m_objBounceBar = value; }
        }
        public Color HighlightBar
        {
            get { return m_objHighlightBar; }
            set { m_objHighlightBar = value; }
        }
        public Color DownTick
        {
            get { return m_objDownTick; }
            set { m_objDownTick = value; }
        }
        public Color OddRow
        {
            get { return m_objOddRow; }
            set { m_objOddRow = value; }
        }
        public Font ButtonFont
        {
            get { return m_objButtonFont; }
            set { m_objButtonFont = value; }
        }

        public Color LblBackcolor
        {
            get { return m_objLblBackColor; }
            set { m_objLblBackColor = value; }
        }

        public Color LblForecolor
        {
            get { return m_objLblForeColor; }
            set { m_objLblForeColor = value; }
        }

        public String LblFontName
        {
            get { return m_objLblFontName; }
            set { m_objLblFontName = value; }
        }
        public Single LblFontSize
        {
            get { return m_nLblFontSize; }
            set { m_nLblFontSize = value; }
        }
        public FontStyle LblFontStyle
        {
            get { return m_nLblFontStyle; }
            set { m_nLblFontStyle = value; }
        }

        /// <summary>
        /// Reads the Save check box directly, and assignment does nothing. The designer hides the
        /// box and this class never sets it, so the value is whatever other code leaves there.
        /// </summary>
        public Boolean SaveSettings
        {
            get { return m_ChkBoxSave.Checked; }
            set { }
        }
        public Color ColBackColor
        {
            get { return m_objColBackColor; }
            set { m_objColBackColor = value; }
        }
        public Color ColForeColor
        {
            get { return m_objColForeColor; }
            set { m_objColForeColor = value; }
        }

        /// <summary>
        /// Copies every field of the structure into the form's properties and adjusts captions and
        /// enabled states for some owners. It never paints the picker buttons; Load or
        /// m_BtnDefault_Click does that afterwards. Owner must be non-null, because Owner.Tag is
        /// read directly.
        /// </summary>
        public void SetVisualSettings(CVisualSettingStructure f_objVisualSettings)
        {
            m_objVisualSettings = f_objVisualSettings;
            EvenColor = f_objVisualSettings.m_stColorEvenColor;
            OddColor = f_objVisualSettings.m_stColorOddColor;

            // Tick colours are copied only for owners whose tag contains one of these titles. The
            // tests are case-sensitive substring matches. The Bulk Deal case excludes tags
            // starting with BSE, NSE or 'Equity - Intraday Bulk Deals', so 'Commodity Bulk Deal'
            // qualifies but 'NSE Bulk Deal' does not.
            if(Convert.ToString(Owner.Tag).Contains("FWD-Rate Calc")
                || Convert.ToString(Owner.Tag).Contains("Forex - FX Matrix")
                || Convert.ToString(Owner.Tag).Contains("Parity Calculator")
                || Convert.ToString(Owner.Tag).Contains("Spot Rate Calculator")
                || Convert.ToString(Owner.Tag).Contains("LME Report")
                || Convert.ToString(Owner.Tag).Contains("Time & Sales")
                || (Convert.ToString(Owner.Tag).Contains("Bulk Deal") && !Convert.ToString(Owner.Tag).StartsWith("BSE") && !Convert.ToString(Owner.Tag).StartsWith("NSE") && !Convert.ToString(Owner.Tag).StartsWith("Equity - Intraday Bulk Deals"))
                || Convert.ToString(Owner.Tag).Contains("Market EYE") 
                || Convert.ToString(Owner.Tag).Contains("Warehouse Report")
                || Convert.ToString(Owner.Tag).Contains("Get Quotes")
                || Convert.ToString(Owner.Tag).Contains("Forex Quotes")
                || Convert.ToString(Owner.Tag).Contains("World Indices")
                || Convert.ToString(Owner.Tag).Contains("Key Indices")
                || Convert.ToString(Owner.Tag).Contains("LME Report - Cash Price") // Added for Issue ID 156 Date 27Oct11
               )
            {
                Uptick = f_objVisualSettings.m_stColorUpTick;
                DownTick = f_objVisualSettings.m_stColorDownTick;

            }

            Forecolor = f_objVisualSettings.m_stColorForeColor;
            FontName = f_objVisualSettings.m_strFontName;
            FontSize = f_objVisualSettings.m_nFontSize;
            FontStyle = f_objVisualSettings.m_nFontStyle;
            GridLines = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Gridcolor = f_objVisualSettings.m_stGridColor;


            //Label 
            LblBackcolor = f_objVisualSettings.m_stLblBackColor;
            LblForecolor = f_objVisualSettings.m_stLblForeColor;
            LblFontName = f_objVisualSettings.m_strLblFontName;
            LblFontSize = f_objVisualSettings.m_nLblFontSize;
            LblFontStyle = f_objVisualSettings.m_nLblFontStyle;

            ColBackColor = f_objVisualSettings.m_objColumnBackColor;
            ColForeColor = f_objVisualSettings.m_objColumnForeColor;

            // For Get Quotes the grid controls are disabled, and the row captions become 'Even
            // Row' on m_LabelEvenRow and 'Odd Row' on m_LabelOddRow. This is the reverse of the
            // designer captions, and the colons are dropped.
            if (Convert.ToString(Owner.Tag).Contains("Get Quotes"))
            {
                m_LabelGridColor.Text = "Grid Color";
                m_ChkBoxShowGrid.Enabled = false;
                m_BtnGridColor.Enabled = false;
                m_LabelEvenRow.Text = "Even Row";
                m_LabelOddRow.Text = "Odd Row";
            }

            //Forex - SourceList 
            //Commodity - SourceList 
            if (Convert.ToString(Owner.Tag).Contains("Forex - SourceList") ||
                Convert.ToString(Owner.Tag).Contains("Commodity - SourceList"))
            {
                m_BtnLblBackColor.Enabled = false;
                m_BtnLblForeColor.Enabled = false;
                m_ButtonLabelFont.Enabled = false;
            }
        
            //Issue Id 156 Date 27 Oct 11
            if (Convert.ToString(Owner.Tag).Contains("LME Report - Prompt Dates") ||
                Convert.ToString(Owner.Tag).Contains("LME Report - Summary")
                )
            {
                m_BtnUptick.Enabled = false;
                m_BtnDownTick.Enabled = false;
            }
        }

        /// <summary>
        /// Called from Load after the enable pass. SetToolTip replaces any earlier text for the
        /// same control, so the Get Quotes test below overrides the grid button's tip set just
        /// before it.
        /// </summary>
        private void SetToolTipSetting()
        {
            m_ToolTipVisualSettings.SetToolTip(m_BtnGridColor, " Click here to change the Gridcolor");
            m_ToolTipVisualSettings.SetToolTip(m_BtnForeColor, " Click here to change the ForeColor");
            m_ToolTipVisualSettings.SetToolTip(m_BtnFont, " Click here to change the Font");
            m_ToolTipVisualSettings.SetToolTip(m_BtnEvenRow, " Click here to change the Even Row Color");
            m_ToolTipVisualSettings.SetToolTip(m_BtnOddRow, " Click here to change the Odd Row Color");
            m_ToolTipVisualSettings.SetToolTip(m_BtnLblForeColor, " Click here to change the ForeColor of Label");
            m_ToolTipVisualSettings.SetToolTip(m_BtnLblBackColor, " Click here to change the BackColor of Label");
            m_ToolTipVisualSettings.SetToolTip(m_ButtonLabelFont, " Click here to change the Font of Label");
          

            if (Convert.ToString(Owner.Tag).Contains("Get Quotes"))
            {
                m_ToolTipVisualSettings.SetToolTip(m_BtnGridColor, " Click here to change the Backcolor");
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Depends on SetVisualSettings having filled the properties. It runs in order:
        /// owner-specific setup of the font section, enabling of the tick buttons, painting of
        /// every picker button, overrides for Get Quote and Forex Quotes, and finally syncing Show
        /// Grid with GridLines. Later steps can overwrite what earlier ones painted.
        /// </summary>
        private void CFormVisualSettings1_Load(object sender, EventArgs e)
        {
            // 'Get Quote' is a substring of 'Get Quotes', so every tag matched by the Get Quotes
            // tests elsewhere also takes this branch. The inline font group is shown over the font
            // button and filled with every installed family.
            if (Convert.ToString(Owner.Tag).Contains("Get Quote"))
            {
                m_groupboxFontSetting.Visible = true; 
                foreach (FontFamily oFontFamily in FontFamily.Families)
                {
                    m_ComboFontName.Items.Add(oFontFamily.Name);
                }
                m_ComboFontName.SelectedItem = FontName;
                // Adds 15 boxed ints in descending order. The selection below must also be an int,
                // since a boxed 10f would not equal a boxed 10. For example, FontSize 9.75 becomes
                // 10 through Convert.ToInt32, which rounds to nearest, and that selects item 10.
                for (int i = 22; i >= 8; i--)
                {
                    m_DomainUpDownFontSize.Items.Add(i);
                }
                m_DomainUpDownFontSize.SelectedItem = Convert.ToInt32(FontSize);
                // Only Regular and Bold are recognised. A style such as Italic or Bold|Italic
                // leaves the box unchecked, as the designer left it.
                if (FontStyle == FontStyle.Regular)
                {
                    m_CheckBoxBold.Checked = false;
                }
                else if (FontStyle == FontStyle.Bold)
                {
                    m_CheckBoxBold.Checked = true;
                }
            }
            else if (Convert.ToString(Owner.Tag).Contains("FlareNews"))
            {
                m_groupboxFontSetting.Enabled = false;
                m_GroupBoxFont.Enabled = false;
                m_LabelGroupBox.Enabled = false;
                m_GroupBoxMisc.Enabled = false;
                m_LabelGridColor.Text = "Back Color";
                m_BtnUptick.Enabled = false;
                m_BtnDownTick.Enabled = false;
                m_BtnEvenRow.Enabled = false;
                m_BtnOddRow.Enabled = false;
                m_BtnForeColor.Enabled = true;
                m_BtnColBackColor.Enabled = true;
                m_BtnColForeHeader.Enabled = true;
                m_GrpBoxColumnHeader.Text = "Live News Color";

            }
            else
            {
                // The designer already hides this group. Setting it again keeps the font button
                // uncovered for every owner except Get Quote.
                m_groupboxFontSetting.Visible = false;

            }

            // Uses the same owner list as SetVisualSettings, except that LME Report tags
            // containing 'Monthly Average' are left out. For such a tag the tick colours are
            // loaded, but the buttons stay disabled. Owners in the list get enabled buttons
            // painted with the loaded colours; all others are disabled and keep the designer
            // colour.
            if (Convert.ToString(Owner.Tag).Contains("FWD-Rate Calc")
                || Convert.ToString(Owner.Tag).Contains("Forex - FX Matrix")
                || Convert.ToString(Owner.Tag).Contains("Parity Calculator")
                || Convert.ToString(Owner.Tag).Contains("Spot Rate Calculator")
                || (Convert.ToString(Owner.Tag).Contains("LME Report") && !Convert.ToString(Owner.Tag).Contains("Monthly Average"))
                || Convert.ToString(Owner.Tag).Contains("Time & Sales")
                || (Convert.ToString(Owner.Tag).Contains("Bulk Deal") && !Convert.ToString(Owner.Tag).StartsWith("BSE") && !Convert.ToString(Owner.Tag).StartsWith("NSE") && !Convert.ToString(Owner.Tag).StartsWith("Equity - Intraday Bulk Deals"))
                || Convert.ToString(Owner.Tag).Contains("Market EYE")
                || Convert.ToString(Owner.Tag).Contains("Warehouse Report")
                || Convert.ToString(Owner.Tag).Contains("Get Quotes")
                || Convert.ToString(Owner.Tag).Contains("World Indices")
                || Convert.ToString(Owner.Tag).Contains("Key Indices")
                || Convert.ToString(Owner.Tag).Contains("Forex Quotes")
                || Convert.ToString(Owner.Tag).Contains("LME Report - Cash Price") // Added for Issue ID 156 Date 27Oct11
                )
            {
                m_BtnUptick.Enabled = true;
                m_BtnDownTick.Enabled = true;
                m_BtnUptick.BackColor = Uptick;
                m_BtnDownTick.BackColor = DownTick;
            }
            else
            {
                m_BtnUptick.Enabled = false;
                m_BtnDownTick.Enabled = false;
            }

           // Issue Id 156 Date 27 Oct 11
            if (Convert.ToString(Owner.Tag).Contains("LME Report - Prompt Dates") ||
                Convert.ToString(Owner.Tag).Contains("LME Report - Summary")
                )
            {
                // Overrides the list above, which also matches these two tags because they contain
                // 'LME Report'.
                m_BtnUptick.Enabled = false;
                m_BtnDownTick.Enabled = false;
            }
            SetToolTipSetting();
            // Paints every picker button from the current properties. The tick buttons were
            // already painted above when their owner qualifies.
            m_BtnEvenRow.BackColor = EvenColor;
            m_BtnOddRow.BackColor = OddColor;
            m_BtnForeColor.BackColor = Forecolor;
            m_BtnFont.Text = FontName;
            m_ButtonLabelFont.Text = LblFontName;
            m_BtnLblBackColor.BackColor = LblBackcolor;
            m_BtnLblForeColor.BackColor = LblForecolor;
            m_BtnColBackColor.BackColor = ColBackColor;
            m_BtnColForeHeader.BackColor = ColForeColor;

            // Get Quote windows draw no grid lines and have fixed header colours. Both header
            // buttons are disabled and painted one constant colour, which overwrites the values
            // painted just above. Setting GridLines to None makes the sync below leave Show Grid
            // unchecked.
            if (Convert.ToString(Owner.Tag).Contains("Get Quote"))
            {
                GridLines = DataGridViewCellBorderStyle.None;
                m_BtnColBackColor.Enabled = false;
                m_BtnColForeHeader.Enabled = false;

                m_BtnColBackColor.BackColor = Color.FromArgb(255, 236, 233, 216);
                m_BtnColForeHeader.BackColor = Color.FromArgb(255, 236, 233, 216);
            }

            // Forex Quotes also forces no grid lines and locks the grid, row, header and Show Grid
            // controls. Only the buttons are repainted; EvenColor, OddColor and the column colours
            // keep their loaded values, so OK sends them back unchanged.
            if (Convert.ToString(Owner.Tag).Contains("Forex Quotes"))
            {
                GridLines = DataGridViewCellBorderStyle.None;
                m_BtnGridColor.Enabled = false;
                m_BtnEvenRow.Enabled = false;
                m_BtnOddRow.Enabled = false;
                m_BtnColBackColor.Enabled = false;
                m_BtnColForeHeader.Enabled = false;
                m_ChkBoxShowGrid.Enabled = false;
                m_BtnEvenRow.BackColor = Color.FromArgb(255, 236, 233, 216);
                m_BtnOddRow.BackColor = Color.FromArgb(255, 236, 233, 216);
                m_BtnColBackColor.BackColor = Color.FromArgb(255, 236, 233, 216);
                m_BtnColForeHeader.BackColor = Color.FromArgb(255, 236, 233, 216);
            }
            // Setting Checked to true raises CheckedChanged when the box was unchecked, and that
            // handler rewrites GridLines to Single. For example, a loaded Raised style becomes
            // Single here. None leaves the box unchecked as the designer set it, so no event
            // fires.
            if (GridLines == DataGridViewCellBorderStyle.None)
            {
                m_ChkBoxShowGrid.Checked = false;
            }
            else
            {
                m_ChkBoxShowGrid.Checked = true;
            }
            m_BtnGridColor.BackColor = Gridcolor;
        }
        /// <summary>
        /// Opens the font dialog on the current grid font. new Font throws ArgumentException for a
        /// size of 0 or less, so FontSize must already hold a loaded value. Cancelling leaves the
        /// caption and all three properties unchanged.
        /// </summary>
        private void m_BtnFont_Click(object sender, EventArgs e)
        {
            m_objFontDialog.Font = new Font(FontName, FontSize, FontStyle);
            m_objDialogResult = m_objFontDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The caption shows only the family name; the size and style are kept in the
                // properties.
                m_BtnFont.Text = m_objFontDialog.Font.Name;
                FontName = m_objFontDialog.Font.Name;
                FontSize = m_objFontDialog.Font.Size;
                FontStyle = m_objFontDialog.Font.Style;
            }
        }

        /// <summary>
        /// Every colour handler follows the same pattern: seed the shared dialog with the current
        /// value, and on OK store the pick both as the button's colour and in the property that
        /// m_BtnOK_Click later copies into the structure.
        /// </summary>
        private void m_BtnGridColor_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = Gridcolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnGridColor.BackColor = m_objColorDialog.Color;
                Gridcolor = m_objColorDialog.Color;
            }
        }

        private void m_BtnForeColor_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = Forecolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnForeColor.BackColor = m_objColorDialog.Color;
                Forecolor = m_objColorDialog.Color;
            }
        }

        /// <summary>
        /// A click arrives only while the button is enabled, which Load allows only for owners in
        /// its tick list.
        /// </summary>
        private void m_BtnUptick_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = Uptick;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnUptick.BackColor = m_objColorDialog.Color;
                Uptick = m_objColorDialog.Color;
            }
        }

        private void m_BtnDownTick_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = DownTick;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnDownTick.BackColor = m_objColorDialog.Color;
                DownTick = m_objColorDialog.Color;
            }
        }

       

        /// <summary>
        /// Builds a new structure instead of editing the one given to SetVisualSettings, which this
        /// handler leaves untouched. Nothing is sent when no handler is subscribed, and the form
        /// stays open in either case.
        /// </summary>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            if (IntializeNewVisualSettings != null)
            {
                CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
                // Uses the same owner set as SetVisualSettings. For any other owner, the new
                // structure's tick fields are not assigned here.
                if (Convert.ToString(Owner.Tag).Contains("FWD-Rate Calc")
                    || Convert.ToString(Owner.Tag).Contains("Forex - FX Matrix")
                    || Convert.ToString(Owner.Tag).Contains("Parity Calculator")
                    || Convert.ToString(Owner.Tag).Contains("Spot Rate Calculator")
                    || Convert.ToString(Owner.Tag).Contains("LME Report")
                    || Convert.ToString(Owner.Tag).Contains("Time & Sales")
                    || (Convert.ToString(Owner.Tag).Contains("Bulk Deal") && !Convert.ToString(Owner.Tag).StartsWith("BSE") && !Convert.ToString(Owner.Tag).StartsWith("NSE") && !Convert.ToString(Owner.Tag).StartsWith("Equity - Intraday Bulk Deals"))
                    || Convert.ToString(Owner.Tag).Contains("Market EYE")
                    || Convert.ToString(Owner.Tag).Contains("Warehouse Report")
                    || Convert.ToString(Owner.Tag).Contains("Get Quotes")
                    || Convert.ToString(Owner.Tag).Contains("World Indices")
                    || Convert.ToString(Owner.Tag).Contains("Key Indices")
                    || Convert.ToString(Owner.Tag).Contains("Forex Quotes")
                    || Convert.ToString(Owner.Tag).Contains("LME Report - Cash Price") // Added for Issue ID 156 Date 27Oct11
               )
                {
                    objVisualSettings.m_stColorDownTick = DownTick;
                    objVisualSettings.m_stColorUpTick = Uptick;
                }

                // These properties hold either the values loaded by SetVisualSettings or the picks
                // made since then.
                objVisualSettings.m_stColorEvenColor = EvenColor;
                objVisualSettings.m_stColorOddColor = OddColor;
                objVisualSettings.m_stColorForeColor = Forecolor;
                objVisualSettings.m_strFontName = FontName;
                objVisualSettings.m_nFontSize = FontSize;
                objVisualSettings.m_nFontStyle = FontStyle;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = GridLines;
                objVisualSettings.m_stGridColor = Gridcolor;
                objVisualSettings.m_stLblBackColor = LblBackcolor;
                objVisualSettings.m_stLblForeColor = LblForecolor;
                objVisualSettings.m_strLblFontName = LblFontName;
                objVisualSettings.m_nLblFontSize = LblFontSize;
                objVisualSettings.m_nLblFontStyle = LblFontStyle;
                objVisualSettings.m_objColumnForeColor = ColForeColor;
                objVisualSettings.m_objColumnBackColor = ColBackColor;

                // For Get Quote windows the inline font group takes the place of the font dialog.
                // The family, size and bold state are read from it, stored back in the properties,
                // and written over the font fields set just above.
                if(Convert.ToString(Owner.Tag).Contains("Get Quote"))
                {
                FontName = Convert.ToString(m_ComboFontName.SelectedItem);
                // The up-down is read-only and holds only 8 to 22. When Text does not parse, such
                // as when nothing is selected, the current size is kept.
                float fFontSize;
                if (float.TryParse(m_DomainUpDownFontSize.Text, out fFontSize))
                {
                    FontSize = fFontSize;
                }
                objVisualSettings.m_strFontName = FontName;
                objVisualSettings.m_nFontSize = FontSize;
                // Any other style set through the properties, such as Italic, is replaced by
                // exactly Bold or Regular here.
                if (m_CheckBoxBold.Checked == true)
                {
                    FontStyle = FontStyle.Bold;
                }
                else
                {
                    FontStyle = FontStyle.Regular;
                }
                objVisualSettings.m_nFontStyle = FontStyle;

                }

                // Passes the new structure and the Save box state to the subscriber. The form is
                // not closed here.
                IntializeNewVisualSettings(objVisualSettings, m_ChkBoxSave.Checked);
            }
        }
        /// <summary>
        /// Closes without raising IntializeNewVisualSettings, so no subscriber receives this
        /// session's picks, although they remain in this instance's properties.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Maps the box to exactly two border styles. The handler also fires when Load or
        /// m_BtnDefault_Click assigns Checked a new value.
        /// </summary>
        private void m_ChkBoxShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkBoxShowGrid.Checked)
            {
                GridLines = DataGridViewCellBorderStyle.Single;
            }
            else
            {
                GridLines = DataGridViewCellBorderStyle.None;
            }
        }
        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches the form even when a child control has
        /// focus, and it then acts like Cancel.
        /// </summary>
        private void CFrmVisualSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Re-applies the structure kept by SetVisualSettings, which also reruns that method's
        /// owner-based caption and enable changes, and then repaints the buttons. The tick test
        /// covers the same owners as SetVisualSettings; the Cash Price entry is matched through
        /// 'LME Report'.
        /// </summary>
        private void m_BtnDefault_Click(object sender, EventArgs e)
        {
            SetVisualSettings(m_objVisualSettings);
            if (Convert.ToString(Owner.Tag).Contains("FWD-Rate Calc")
                || Convert.ToString(Owner.Tag).Contains("Forex - FX Matrix")
                || Convert.ToString(Owner.Tag).Contains("Parity Calculator")
                || Convert.ToString(Owner.Tag).Contains("Spot Rate Calculator")
                || Convert.ToString(Owner.Tag).Contains("LME Report")
                || Convert.ToString(Owner.Tag).Contains("Time & Sales")
                || (Convert.ToString(Owner.Tag).Contains("Bulk Deal") && !Convert.ToString(Owner.Tag).StartsWith("BSE") && !Convert.ToString(Owner.Tag).StartsWith("NSE") && !Convert.ToString(Owner.Tag).StartsWith("Equity - Intraday Bulk Deals"))
                || Convert.ToString(Owner.Tag).Contains("Market EYE")
                || Convert.ToString(Owner.Tag).Contains("Warehouse Report")
                || Convert.ToString(Owner.Tag).Contains("Get Quotes")
                || Convert.ToString(Owner.Tag).Contains("World Indices")
                || Convert.ToString(Owner.Tag).Contains("Key Indices")
                || Convert.ToString(Owner.Tag).Contains("Forex Quotes")
                )
            {
                m_BtnUptick.BackColor = Uptick;
                m_BtnDownTick.BackColor = DownTick;
            }
            m_BtnEvenRow.BackColor = EvenColor;
            m_BtnOddRow.BackColor = OddColor;
            m_BtnForeColor.BackColor = Forecolor;
            m_BtnGridColor.BackColor = Gridcolor;
            m_BtnFont.Text = FontName;
            m_ButtonLabelFont.Text = LblFontName;
            m_BtnLblBackColor.BackColor = LblBackcolor;
            m_BtnLblForeColor.BackColor = LblForecolor;
            // Header buttons are repainted only when enabled, so the constant colour Load painted
            // for Get Quote and Forex Quotes is kept.
            if (m_BtnColBackColor.Enabled)
            {
                m_BtnColBackColor.BackColor = ColBackColor;
            }
            if (m_BtnColForeHeader.Enabled)
            {
                m_BtnColForeHeader.BackColor = ColForeColor;
            }
            // Unlike in Load, the box may already be checked here. In that case no CheckedChanged
            // fires, and a reloaded style such as Raised is kept rather than turned into Single.
            if (GridLines == DataGridViewCellBorderStyle.None)
            {
                m_ChkBoxShowGrid.Checked = false;
            }
            else
            {
                m_ChkBoxShowGrid.Checked = true;
            }
        }

        private void m_DmnUpDownES_SelectedItemChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the shared colour and font dialogs. The form creates them as field
        /// initialisers, so they are not in the components container that Dispose releases.
        /// </summary>
        private void CFormVisualSettings1_FormClosing(object sender, FormClosingEventArgs e)
        {

            m_objColorDialog.Dispose();
            m_objFontDialog.Dispose();

        }

        private void m_BtnEvenRow_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = EvenColor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnEvenRow.BackColor = m_objColorDialog.Color;
                EvenColor = m_objColorDialog.Color;
            }
        }

        private void m_BtnOddRow_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = OddColor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnOddRow.BackColor = m_objColorDialog.Color;
                OddColor = m_objColorDialog.Color;
            }
        }

        private void m_LabelGridColor_Click(object sender, EventArgs e)
        {

        }

        private void m_LabelEvenRow_Click(object sender, EventArgs e)
        {

        }

        private void m_LabelBounceBar_Click(object sender, EventArgs e)
        {

        }

        private void m_BtnBounceBar_Click(object sender, EventArgs e)
        {

        }

        private void m_LabelHighlightBar_Click(object sender, EventArgs e)
        {

        }

        private void m_LabelFont_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Works like the grid font button but on the label font properties. LblFontSize must be
        /// above 0 for new Font to succeed.
        /// </summary>
        private void m_ButtonLabelFont_Click(object sender, EventArgs e)
        {
            m_objFontDialog.Font = new Font(LblFontName, LblFontSize, LblFontStyle);
            m_objDialogResult = m_objFontDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_ButtonLabelFont.Text = m_objFontDialog.Font.Name;
                LblFontName = m_objFontDialog.Font.Name;
                LblFontSize = m_objFontDialog.Font.Size;
                LblFontStyle = m_objFontDialog.Font.Style;
            }
        }

        /// <summary>
        /// Label back colour picker. On OK the colour is stored in LblBackcolor, which
        /// m_BtnOK_Click copies into the structure.
        /// </summary>
        private void m_BtnLblBackColor_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = LblBackcolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                m_BtnLblBackColor.BackColor = m_objColorDialog.Color;
                LblBackcolor = m_objColorDialog.Color;
            }
        }

        private void m_BtnLblForeColor_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = LblForecolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == DialogResult.OK)
            {
                m_BtnLblForeColor.BackColor = m_objColorDialog.Color;
                LblForecolor = m_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Seeds the dialog from the field directly; ColBackColor reads the same field, so the
        /// effect is the same.
        /// </summary>
        private void m_BtnColBackColor_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = m_objColBackColor;
            DialogResult result = m_objColorDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                m_BtnColBackColor.BackColor = m_objColorDialog.Color;
                ColBackColor = m_objColorDialog.Color;
            
            }
            
        }

        /// <summary>
        /// Column header fore colour picker. It is reachable only while the button is enabled,
        /// which is not the case for Get Quote or Forex Quotes owners.
        /// </summary>
        private void m_BtnColForeHeader_Click(object sender, EventArgs e)
        {
            m_objColorDialog.Color = m_objColForeColor;
            DialogResult result = m_objColorDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                m_BtnColForeHeader.BackColor = m_objColorDialog.Color;
                ColForeColor = m_objColorDialog.Color;
            }
        }
        #endregion


    }
}
