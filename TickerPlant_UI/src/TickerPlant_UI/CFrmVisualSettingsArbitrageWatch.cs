/*
 * A settings dialog for an arbitrage watch window: on Load it copies the owner's current display
 * settings (colors, fonts, grid flag, symbol color bands) into its own public properties and
 * paints each color button as a swatch. The click handlers open a shared color dialog, a font
 * dialog or the symbol color sub-form, and update only these pending properties and swatches. On
 * OK it checks two color pairs, fills any still-empty values from the owner's settings, and raises
 * the parameterless event, so the pending values are available only through this form's
 * properties. Cancel and Escape close without raising it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmVisualSettingsArbitrageWatch : Form
    {
        #region Event
        /// <summary>
        /// Raised from the OK handler after validation and fallback filling. It is skipped when no
        /// handler is attached, and the form does not close itself after raising it.
        /// </summary>
        public event m_objFrmVisualSettingsProcessArbtrageWatch m_eventVisualSettingsProcessArbtrageWatch;

        /// <summary>
        /// Static, so it can be called without an instance. It always returns the same fixed
        /// string, regardless of any form state.
        /// </summary>
        public static string GetVisualSettingsString()
        {
            return "CFrmVisualSettings";
        }
        #endregion

        #region Variable
        /// <summary>
        /// Starts at 1. Only the defaults handler writes this field, and it writes the same value 1
        /// again.
        /// </summary>
        private int m_nExtraSpacing = 1;
       
        /// <summary>
        /// A single dialog instance shared by every color handler. Each handler sets its Color
        /// before showing it, so a previous pick does not leak into the next one as the seed.
        /// </summary>
        private ColorDialog  l_objColorDialog = new ColorDialog();

        /// <summary>
        /// The owner window passed to the constructor. Its m_stLocalMarketWatchProperties is the
        /// source of initial values on Load, the seed for every picker, and the fallback on OK.
        /// Load also writes the label colors and label font into it when they are missing.
        /// </summary>
        private CfrmArbitrageWatch m_objFrmArbtrageWatch;
        /// <summary>
        /// Recreated on every symbol-settings click and disposed after its modal dialog returns, so
        /// it is only valid while that dialog is open.
        /// </summary>
        private FrmSymbolColor m_frmColor;
        /// <summary>
        /// Every pending Color field starts as Color.Empty. That is what the IsEmpty checks in the
        /// OK handler detect for values that neither Load nor any picker has set.
        /// </summary>
        private Color m_objBackColor;
        private Color m_objUptick;
        private Color m_objEvenRow;
        private Color m_objBounceBar;
        private Color m_objHighlightBar;
        private Color m_objForeColor;
        private Color m_objDownTick;
        private Color m_objOddRow;
        /// <summary>
        /// Stays null until a font is picked or the defaults are applied. OK then falls back to the
        /// owner's font.
        /// </summary>
        private Font m_objButtonFont;
        private bool m_bGridLines;
        /// <summary>
        /// Copied from the owner on Load. No control on this form changes it.
        /// </summary>
        private bool m_bLTPChange;
        private Color m_objGridColor;
        /// <summary>
        /// Load never sets this, so unless the label font picker or the defaults handler ran, OK
        /// fills it from the owner's label font.
        /// </summary>
        private Font m_objLblButtonFont;
        private Color m_objLblForeColor;
        private Color m_objLblBackColor;
        /// <summary>
        /// Not read from any control. It is set only on OK, from
        /// CUIFunctions.MktWatchTickColorForBackGround.
        /// </summary>
        private bool m_bTickColorForBackGround;
        private Color m_objColBackColor;
        private Color m_objColForeColor;
        private Color m_objSymbollForeColor;
        private Color m_objSymbollForeColor1;
        private Color m_objSymbollForeColor2;
        private Color m_objSymbollForeColor3;
        private Color m_objSymbollForeColor4;
        private Color m_objSymbollForeColor5;
        private Color m_objSymbollForeColor6;
        /// <summary>
        /// These five maximum and five minimum values, together with the six numbered symbol
        /// colors, round-trip through FrmSymbolColor. They change here only through
        /// SetSymbolColors.
        /// </summary>
        private double m_nMax1;
        private double m_nMax2;
        private double m_nMax3;
        private double m_nMax4;
        private double m_nMax5;
        private double m_nMinValue1;
        private double m_nMinValue2;
        private double m_nMinValue3;
        private double m_nMinValue4;
        private double m_nMinValue5;

        /// <summary>
        /// Takes no arguments, so a subscriber has to read the settings through this form's public
        /// properties.
        /// </summary>
        public delegate void m_objFrmVisualSettingsProcessArbtrageWatch();

        #endregion

        /// <summary>
        /// The owner must not be null. Load dereferences it immediately to read the current
        /// settings.
        /// </summary>
        public CFrmVisualSettingsArbitrageWatch(CfrmArbitrageWatch f_objFrmArbtrageWatch)
        {
            InitializeComponent();
           
            m_objFrmArbtrageWatch = f_objFrmArbtrageWatch;
        }

        #region Public property
        /// <summary>
        /// Pending back color. Besides its own, hidden, button, the odd-row picker also overwrites
        /// it, so the two move together.
        /// </summary>
        public Color Backcolor
        {
            get { return m_objBackColor; }
            set { m_objBackColor = value; }
        }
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
        public Color Forecolor
        {
            get { return m_objForeColor; }
            set { m_objForeColor = value; }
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
        /// <summary>
        /// Null until a font is chosen. Only the family name is shown on the button, while the full
        /// Font object is kept here.
        /// </summary>
        public Font ButtonFont
        {
            get { return m_objButtonFont; }
            set { m_objButtonFont = value; }
        }
        /// <summary>
        /// Exposes m_nExtraSpacing. No visible control is bound to it.
        /// </summary>
        public int ExtraSpacing
        {
            get { return m_nExtraSpacing; }
            set { m_nExtraSpacing = value; }
        }
        public bool GridLines
        {
            get { return m_bGridLines; }
            set { m_bGridLines = value; }
        }
        public bool LTPChange
        {
            get { return m_bLTPChange; }
            set { m_bLTPChange = value; }
        }
        public Color GridColor
        {
            get { return m_objGridColor; }
            set { m_objGridColor = value; }
        }
        public Font LblButtonFont
        {
            get { return m_objLblButtonFont; }
            set { m_objLblButtonFont = value; }
        }
        public Color LblForecolor
        {
            get { return m_objLblForeColor; }
            set { m_objLblForeColor = value; }
        }
        public Color LblBackcolor
        {
            get { return m_objLblBackColor; }
            set { m_objLblBackColor = value; }
        }
        /// <summary>
        /// Assigned only inside the OK handler, so reading it before OK returns the default false.
        /// </summary>
        public bool TickColorForBackGround
        {
            get { return m_bTickColorForBackGround; }
            set { m_bTickColorForBackGround = value; }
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
        /// Changed by Load, the single symbol color picker and the defaults handler. The numbered
        /// SymbolForeColor1–6 below change only through SetSymbolColors.
        /// </summary>
        public Color SymbolForeColor
        {
            get { return m_objSymbollForeColor; }
            set { m_objSymbollForeColor = value; }
        }
        public Color SymbolForeColor1
        {
            get { return m_objSymbollForeColor1; }
            set { m_objSymbollForeColor1 = value; }
        }
        public Color SymbolForeColor2
        {
            get { return m_objSymbollForeColor2; }
            set { m_objSymbollForeColor2 = value; }
        }
        public Color SymbolForeColor3
        {
            get { return m_objSymbollForeColor3; }
            set { m_objSymbollForeColor3 = value; }
        }
        public Color SymbolForeColor4
        {
            get { return m_objSymbollForeColor4; }
            set { m_objSymbollForeColor4 = value; }
        }
        public Color SymbolForeColor5
        {
            get { return m_objSymbollForeColor5; }
            set { m_objSymbollForeColor5 = value; }
        }
        public Color SymbolForeColor6
        {
            get { return m_objSymbollForeColor6; }
            set { m_objSymbollForeColor6 = value; }
        }
        /// <summary>
        /// MaxValueN and MinValueN mirror the owner's m_nMaxN and m_nMinN on Load and are handed to
        /// FrmSymbolColor as its m_nMaxN and m_nMinN.
        /// </summary>
        public double MaxValue1
        {
            get { return m_nMax1; }
            set { m_nMax1 = value; }
        }
        public double MaxValue2
        {
            get { return m_nMax2; }
            set { m_nMax2 = value; }
        }
        public double MaxValue3
        {
            get { return m_nMax3; }
            set { m_nMax3 = value; }
        }
        public double MaxValue4
        {
            get { return m_nMax4; }
            set { m_nMax4 = value; }
        }
        public double MaxValue5
        {
            get { return m_nMax5; }
            set { m_nMax5 = value; }
        }
        public double MinValue1
        {
            get { return m_nMinValue1; }
            set { m_nMinValue1 = value; }
        }
        public double MinValue2
        {
            get { return m_nMinValue2; }
            set { m_nMinValue2 = value; }
        }
        public double MinValue3
        {
            get { return m_nMinValue3; }
            set { m_nMinValue3 = value; }
        }
        public double MinValue4
        {
            get { return m_nMinValue4; }
            set { m_nMinValue4 = value; }
        }
        public double MinValue5
        {
            get { return m_nMinValue5; }
            set { m_nMinValue5 = value; }
        }
        #endregion

        #region Private Procedures
        /// <summary>
        /// Tooltips are set here rather than in the designer. The designer tooltips on the row and
        /// column buttons stay as they are.
        /// </summary>
        private void FrmVisualSettings_Load(object sender, EventArgs e)
        {
            m_ToolTipVisualSettings.SetToolTip(m_BtnBackColor, " Click here to change the Backcolor");
            m_ToolTipVisualSettings.SetToolTip(m_BtnForeColor, " Click here to change the ForeColor");
            m_ToolTipVisualSettings.SetToolTip(m_BtnUptick, " Click here to change the Uptick Color");
            m_ToolTipVisualSettings.SetToolTip(m_BtnDownTick, " Click here to change the Downtick Color");
            m_ToolTipVisualSettings.SetToolTip(m_BtnFont, " Click here to change the Font");
            m_ToolTipVisualSettings.SetToolTip(m_BtnLblBackColor, " Click here to change the Backcolor of Label");
            m_ToolTipVisualSettings.SetToolTip(m_BtnLblForeColor, " Click here to change the ForeColor of Label");
            m_ToolTipVisualSettings.SetToolTip(m_BtnLblFont, " Click here to change the Font of Label");

            // Each swatch gets the same fore and back color, so it shows only a solid block of the
            // setting's color. The OK validation compares both properties and relies on them being
            // set together.
            m_BtnBackColor.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
            m_BtnBackColor.ForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
            Backcolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;

            m_BtnForeColor.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
            m_BtnForeColor.ForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
            Forecolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;

            #region Labe Bacck,fore color 
            // An empty label back color on the owner is replaced by the constant default both here
            // and on the owner itself. This means later pickers and the OK fallback never see
            // Empty for it.
            if (m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor.IsEmpty)
            {
                m_BtnLblBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_BtnLblBackColor.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                LblBackcolor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            else
            {
                m_BtnLblBackColor.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
                m_BtnLblBackColor.ForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
                LblBackcolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
            }

            // The same default-and-write-back rule applied to the label fore color.
            if (m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor.IsEmpty)
            {
                m_BtnLblForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                m_BtnLblForeColor.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                LblForecolor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            else
            {
                m_BtnLblForeColor.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
                m_BtnLblForeColor.ForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
                LblForecolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
            }
            #endregion

            m_BtnUptick.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
            m_BtnUptick.ForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
            Uptick = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;

            m_BtnDownTick.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
            m_BtnDownTick.ForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
            DownTick = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;

            // The row, grid and column swatches get only BackColor set here. Their ForeColor keeps
            // the designer value until a picker runs.
            OddRow = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;
            m_BtnOddRow.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;

            EvenRow = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;
            m_BtnEvenRow.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;

            GridColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objGridColor;
            m_btnGridColor.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objGridColor;
            ColBackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
            m_BtnColBackColor.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
            ColForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
            m_BtnColForeColor.BackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
            // The symbol colors and band limits have no swatches. They are copied only into the
            // pending properties, so they can seed FrmSymbolColor and survive to OK unchanged.
            SymbolForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor;

            SymbolForeColor1 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor1;
            SymbolForeColor2 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor2;
            SymbolForeColor3 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor3;
            SymbolForeColor4 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor4;
            SymbolForeColor5 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor5;
            SymbolForeColor6 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor6;
            LTPChange = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nLTPChange;

            MaxValue1 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMax1;
            MaxValue2 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMax2;
            MaxValue3 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMax3;
            MaxValue4 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMax4;
            MaxValue5 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMax5;
            MinValue1 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMin1;
            MinValue2 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMin2;
            MinValue3 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMin3;
            MinValue4 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMin4;
            MinValue5 = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_nMin5;

            // The designer starts the box checked. When the owner's flag is true no CheckedChanged
            // fires, so GridLines is assigned explicitly below to cover both cases.
            if (m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_bGridAllowed)
            {
                m_ChkBoxShowGrid.Checked = true;
            }
            else
            {
                m_ChkBoxShowGrid.Checked = false;
            }
            GridLines = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_bGridAllowed;
            // Only the family name is displayed. Size and style stay hidden until the font dialog
            // shows them.
            m_BtnFont.Text = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjFont.FontFamily.Name;
            // Guarantees the owner has a label font after Load. The label font picker dereferences
            // it without a check. The fallback is Tahoma at size 12 with FontStyle value 1, which
            // is Bold.
            if (m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblFont != null)
            {
                m_BtnLblFont.Text = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.FontFamily.Name;
            }
            else
            {
                m_BtnLblFont.Text = "Tahoma";
                m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblFont = new System.Drawing.Font("Tahoma", System.Convert.ToSingle("12"), ((System.Drawing.FontStyle)(System.Convert.ToInt32("1"))));
            }
        }

        /// <summary>
        /// Seeds the dialog with a fresh copy built from the owner's stored font, not from a
        /// pending ButtonFont. So after one pick, reopening the dialog shows the saved font again.
        /// </summary>
        private void m_BtnFont_Click(object sender, EventArgs e)
        {
            FontDialog l_objFont = new FontDialog();
            Font l_objSeedFont = new Font(m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjFont.Name.ToString(),
                                      m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjFont.Size,
                                      m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjFont.Style);
            l_objFont.Font = l_objSeedFont;
            // Cancel leaves both the button text and ButtonFont untouched. The dialog and the seed
            // copy are disposed on either path.
            DialogResult l_objDialogResult = l_objFont.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnFont.Text = l_objFont.Font.Name;
                ButtonFont = l_objFont.Font;
            }
            l_objFont.Dispose();
            l_objSeedFont.Dispose();
        }

        /// <summary>
        /// The picker pattern used by every color button: seed from the owner's stored value, show
        /// the dialog modally, and on OK paint the swatch and update only the pending property. The
        /// owner's settings are not touched until the event subscriber acts.
        /// </summary>
        private void m_BtnBackColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnBackColor.ForeColor = l_objColorDialog.Color;
                m_BtnBackColor.BackColor = l_objColorDialog.Color;
                Backcolor = l_objColorDialog.Color;
            }
        }

        private void m_BtnForeColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnForeColor.ForeColor = l_objColorDialog.Color;
                m_BtnForeColor.BackColor = l_objColorDialog.Color;
                Forecolor = l_objColorDialog.Color;
            }
        }

        private void m_BtnUptick_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnUptick.ForeColor = l_objColorDialog.Color;
                m_BtnUptick.BackColor = l_objColorDialog.Color;
                Uptick = l_objColorDialog.Color;
            }
        }

        private void m_BtnDownTick_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnDownTick.BackColor = l_objColorDialog.Color;
                m_BtnDownTick.ForeColor = l_objColorDialog.Color;
                DownTick = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Runs in order: the two duplicate-color checks, then the null/empty fallbacks, then the
        /// event. Any exception is logged and swallowed, and the form stays open.
        /// </summary>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Non-short-circuit & evaluates both comparisons, with the same result as &&.
                // Color equality in System.Drawing also compares known-color names, so a named
                // color and the same ARGB value picked as a custom color count as different.
                if (this.m_BtnUptick.BackColor == this.m_BtnDownTick.BackColor & this.m_BtnUptick.ForeColor == this.m_BtnDownTick.ForeColor)
                {
                    // The box offers only OK. Returning OK aborts the save, while any other result
                    // would fall through and continue with the same colors.
                    DialogResult l_RetVal = CTopMostMessageBox.Show("Uptick and Downtick Color is Same. Please Select Different Combination", "Visual Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (l_RetVal == DialogResult.OK)
                    {
                        return;
                    }
                }
                // Compares the label back swatch against the label fore swatch. For example,
                // picking white for both makes both pairs equal and blocks the save.
                if (this.m_BtnLblBackColor.BackColor == this.m_BtnLblForeColor.BackColor & this.m_BtnLblBackColor.ForeColor == this.m_BtnLblForeColor.ForeColor)
                {
                    DialogResult l_RetVal = CTopMostMessageBox.Show("Backcolor and Forecolor is Same. Please Select Different Combination", "Visual Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (l_RetVal == DialogResult.OK)
                    {
                        return;
                    }
                }
                // Fallbacks for values never set. They run after validation, so a font or color
                // copied from the owner here is never checked against its pair.
                if (ButtonFont == null)
                {
                    ButtonFont = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjFont;
                }

                // Because Load sets a label font on the owner when it has none, this fallback
                // never copies a null.
                if (LblButtonFont == null)
                {
                    LblButtonFont = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblFont;
                }

                if (Forecolor.IsEmpty)
                {
                    Forecolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
                }

                if (Backcolor.IsEmpty)
                {
                    Backcolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
                }

                if (LblForecolor.IsEmpty)
                {
                    LblForecolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
                }

                if (LblBackcolor.IsEmpty)
                {
                    LblBackcolor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
                }

                if (Uptick.IsEmpty)
                {
                    Uptick = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
                }
                if (DownTick.IsEmpty)
                {
                    DownTick = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
                }
                if (EvenRow.IsEmpty)
                {
                    EvenRow = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;
                }
                if (OddRow.IsEmpty)
                {
                    OddRow = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;
                }

                // Read from a shared setting at save time instead of from a control on this form.
                TickColorForBackGround = CUIFunctions.MktWatchTickColorForBackGround;

                // Reached with Empty only when the owner's own odd-row color was also Empty. In
                // that case the grid color is used as a second-level fallback.
                if (OddRow.IsEmpty)
                {
                    OddRow = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objGridColor;
                }
                if (ColBackColor.IsEmpty)
                {
                    ColBackColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
                }
                if (ColForeColor.IsEmpty)
                {
                    ColForeColor = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
                }

                // The event carries nothing. Subscribers read Backcolor, Uptick and the other
                // properties from this instance.
                if (m_eventVisualSettingsProcessArbtrageWatch != null)
                {
                    m_eventVisualSettingsProcessArbtrageWatch();
                }
            }
            catch (Exception ex) { CErrorLog.WriteLog("frmUIBase", "m_DgvControl_MouseMove()", ex.Message + ex.InnerException, 3); }
        }

        /// <summary>
        /// Closes without raising the event, so every pending change made on this form is
        /// discarded.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ChkBoxShowGrid_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ChkBoxShowGrid.Checked)
            {
                GridLines = true;
            }
            else
            {
                GridLines = false;
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so Escape reaches this handler even when a child control
        /// has focus. It behaves the same as Cancel.
        /// </summary>
        private void CFrmVisualSettings_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Resets the pending values and swatches to the CUIConstants defaults. Only the swatches'
        /// BackColor is set here, not ForeColor. The label font becomes Tahoma 12 Bold and the grid
        /// font Tahoma 8.25 with FontStyle 0 (Regular). The numbered symbol colors and band limits
        /// keep their values. Nothing reaches the owner unless OK is pressed afterwards.
        /// </summary>
        private void m_BtnDefault_Click(object sender, EventArgs e)
        {

            m_BtnForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            Forecolor = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            m_BtnBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_BackColor;
            Backcolor = CUIConstants.Terminal_MarketWatch_Default_BackColor;
            m_BtnLblForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            LblForecolor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            m_BtnLblBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            LblBackcolor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            m_BtnLblFont.Text = "Tahoma";
            LblButtonFont = new Font("Tahoma", Convert.ToSingle("12"), ((FontStyle)(Convert.ToInt32("1"))));
            m_BtnUptick.BackColor = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            Uptick = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            m_BtnDownTick.BackColor = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            DownTick = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            m_BtnFont.Text = "Tahoma";
            ButtonFont = new Font("Tahoma", Convert.ToSingle("8.25"), ((FontStyle)(Convert.ToInt32("0"))));
            // Clearing the box also fires CheckedChanged when it was checked. GridLines is
            // assigned directly as well, for when it was already clear.
            m_ChkBoxShowGrid.Checked = false;
            GridLines = false;
            m_nExtraSpacing = Convert.ToInt32("1");
            m_BtnEvenRow.BackColor = CUIConstants.Terminal_MarketWatch_Default_EvenRowColor;
            EvenRow = CUIConstants.Terminal_MarketWatch_Default_EvenRowColor;
            m_BtnOddRow.BackColor = CUIConstants.Terminal_MarketWatch_Default_OddRowColor;
            OddRow = CUIConstants.Terminal_MarketWatch_Default_OddRowColor;
            m_BtnColBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
            ColBackColor = CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
            m_BtnColForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
            ColForeColor = CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
            SymbolForeColor = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            GridColor = CUIConstants.Terminal_frmUIBase_GridColor;
            m_btnGridColor.BackColor = CUIConstants.Terminal_frmUIBase_GridColor;
        }

        private void m_DmnUpDownES_SelectedItemChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Seeded from the owner's label back color, which Load guaranteed is not Empty.
        /// </summary>
        private void m_BtnLblBackColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnLblBackColor.ForeColor = l_objColorDialog.Color;
                m_BtnLblBackColor.BackColor = l_objColorDialog.Color;
                LblBackcolor = l_objColorDialog.Color;
            }
        }

        private void m_BtnLblForeColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnLblForeColor.ForeColor = l_objColorDialog.Color;
                m_BtnLblForeColor.BackColor = l_objColorDialog.Color;
                LblForecolor = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Relies on Load having ensured the owner's label font is not null. The seed is a copy so
        /// the owner's Font object is never handed to the dialog.
        /// </summary>
        private void m_BtnLblFont_Click(object sender, EventArgs e)
        {
            FontDialog l_objFont = new FontDialog();
            Font l_objSeedFont = new Font(m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.Name.ToString(),
                                      m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.Size,
                                      m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.Style);
            l_objFont.Font = l_objSeedFont;
            DialogResult l_objDialogResult = l_objFont.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnLblFont.Text = l_objFont.Font.Name;
                LblButtonFont = l_objFont.Font;
            }
            l_objFont.Dispose();
            l_objSeedFont.Dispose();
        }

        private void m_BtnEvenRow_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnEvenRow.ForeColor = l_objColorDialog.Color;
                m_BtnEvenRow.BackColor = l_objColorDialog.Color;
                EvenRow = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Picking an odd-row color also sets the hidden back-color swatch and Backcolor to the
        /// same value, so the overall back color always follows the odd row.
        /// </summary>
        private void m_BtnOddRow_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnOddRow.ForeColor = l_objColorDialog.Color;
                m_BtnOddRow.BackColor = l_objColorDialog.Color;
                OddRow = l_objColorDialog.Color;
                m_BtnBackColor.ForeColor = l_objColorDialog.Color;
                m_BtnBackColor.BackColor = l_objColorDialog.Color;
                Backcolor = l_objColorDialog.Color;
            }
        }

        private void m_btnGridColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objGridColor;

            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_btnGridColor.ForeColor = l_objColorDialog.Color;
                m_btnGridColor.BackColor = l_objColorDialog.Color;
                GridColor = l_objColorDialog.Color;
            }
        }

        private void m_BtnColBackColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnColBackColor.ForeColor = l_objColorDialog.Color;
                m_BtnColBackColor.BackColor = l_objColorDialog.Color;
                ColBackColor = l_objColorDialog.Color;
            }
        }

        private void m_BtnColForeColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                m_BtnColForeColor.ForeColor = l_objColorDialog.Color;
                m_BtnColForeColor.BackColor = l_objColorDialog.Color;
                ColForeColor = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Updates only SymbolForeColor. There is no swatch to repaint for it.
        /// </summary>
        private void m_BtnSymbolColor_Click(object sender, EventArgs e)
        {
            l_objColorDialog.Color = m_objFrmArbtrageWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor;
            DialogResult l_objDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_objDialogResult == DialogResult.OK)
            {
                SymbolForeColor = l_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Seeds the sub-form from the pending values, not from the owner, so edits made earlier in
        /// this session are shown. Results return only through its m_eventSymbolSettings, which
        /// calls SetSymbolColors. Closing the sub-form without raising that event leaves everything
        /// unchanged.
        /// </summary>
        private void m_BtnSymbolSetting_Click(object sender, EventArgs e)
        {
            m_frmColor = new FrmSymbolColor();
            m_frmColor.m_nMax1 = MaxValue1;
            m_frmColor.m_nMax2 = MaxValue2;
            m_frmColor.m_nMax3 = MaxValue3;
            m_frmColor.m_nMax4 = MaxValue4;
            m_frmColor.m_nMax5 = MaxValue5;

            m_frmColor.m_nMin1 = MinValue1;
            m_frmColor.m_nMin2 = MinValue2;
            m_frmColor.m_nMin3 = MinValue3;
            m_frmColor.m_nMin4 = MinValue4;
            m_frmColor.m_nMin5 = MinValue5;

            m_frmColor.FontColor1 = SymbolForeColor1;
            m_frmColor.FontColor2 = SymbolForeColor2;
            m_frmColor.FontColor3 = SymbolForeColor3;
            m_frmColor.FontColor4 = SymbolForeColor4;
            m_frmColor.FontColor5 = SymbolForeColor5;
            m_frmColor.FontColor6 = SymbolForeColor6;
            m_frmColor.m_eventSymbolSettings += SetSymbolColors;
            m_frmColor.ShowDialog(this);
            m_frmColor.Dispose();
        }

        /// <summary>
        /// Copies all six colors and all ten band limits from the sub-form back into the pending
        /// properties. They then travel to the owner only when OK raises this form's event.
        /// </summary>
        public void SetSymbolColors(FrmSymbolColor f_objsymbolColor)
        {
            SymbolForeColor1 = f_objsymbolColor.FontColor1;
            SymbolForeColor2 = f_objsymbolColor.FontColor2;
            SymbolForeColor3 = f_objsymbolColor.FontColor3;
            SymbolForeColor4 = f_objsymbolColor.FontColor4;
            SymbolForeColor5 = f_objsymbolColor.FontColor5;
            SymbolForeColor6 = f_objsymbolColor.FontColor6;

            MaxValue1 = f_objsymbolColor.m_nMax1;
            MaxValue2 = f_objsymbolColor.m_nMax2;
            MaxValue3 = f_objsymbolColor.m_nMax3;
            MaxValue4 = f_objsymbolColor.m_nMax4;
            MaxValue5 = f_objsymbolColor.m_nMax5;


            MinValue1 = f_objsymbolColor.m_nMin1;
            MinValue2 = f_objsymbolColor.m_nMin2;
            MinValue3 = f_objsymbolColor.m_nMin3;
            MinValue4 = f_objsymbolColor.m_nMin4;
            MinValue5 = f_objsymbolColor.m_nMin5;
        }
        #endregion
    }
}
