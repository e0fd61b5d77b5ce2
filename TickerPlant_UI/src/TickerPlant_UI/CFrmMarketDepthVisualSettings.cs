/*
 * Edits the visual settings of the owning CFrmMarketDepth: fonts and colors for the highlight,
 * main and label areas, buy and sell colors, list view and font colors, and optional up-tick and
 * down-tick colors. The constructor stores the owner. Load copies the owner's
 * m_stMarketDepthVisualSetting into this form's properties, putting a fixed default in place of
 * each unset value, and then mirrors the values onto the buttons. A button shows a color as its
 * BackColor and a font by its name. Each picker button opens one shared ColorDialog or FontDialog
 * seeded with the current value and keeps the choice only on OK. The OK button builds a new
 * settings record from the properties, assigns it to the owner and closes; Cancel closes without
 * touching the owner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
namespace TickerPlant_UI
{
    /// <summary>
    /// Holds a working copy of the owner's settings in private fields behind public properties. The
    /// copy is filled in Load, changed by the picker handlers, and handed back to the owner only in
    /// m_BtnOK_Click.
    /// </summary>
    public class CFrmMarketDepthVisualSettings : Form
    {
        #region DataMembers

        /// <summary>
        /// Holds the result of the most recent color or font dialog. Every picker handler
        /// overwrites it right after ShowDialog and reads it at once, so no value carries over
        /// between handlers.
        /// </summary>
        DialogResult m_objDialogResult;
        /// <summary>
        /// One color dialog serves every color button. Each handler sets its Color to the current
        /// value before showing it, so the dialog opens on that value rather than on the previous
        /// pick.
        /// </summary>
        System.Windows.Forms.ColorDialog m_objColorDialog = new System.Windows.Forms.ColorDialog();
        /// <summary>
        /// One font dialog serves the main, label and highlight font buttons. Each handler builds a
        /// Font from the matching name, size and style and assigns it before showing the dialog.
        /// </summary>
        System.Windows.Forms.FontDialog m_objFontDialog = new System.Windows.Forms.FontDialog();
        /// <summary>
        /// The ToolTip is created with this container, so it is disposed along with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_GroupBoxFont;
        private FennoRel.CTickerPlantButton m_BtnFont;
        private System.Windows.Forms.Label m_LabelFont;
        private System.Windows.Forms.GroupBox m_GroupBoxColors;
        private CTickerPlantButton m_BtnDownTick;
        private CTickerPlantButton m_BtnSellForeColor;
        private CTickerPlantButton m_BtnUptick;
        private CTickerPlantButton m_BtnBuyForeColor;
        private System.Windows.Forms.Label m_LabelDownTick;
        private System.Windows.Forms.Label m_LabelBIDForeColor;
        private System.Windows.Forms.Label m_LabelUptick;
        private System.Windows.Forms.Label m_LabelASKForeColor;
        private System.Windows.Forms.GroupBox m_GrpBoxUpTickDownTick;
        private GroupBox m_LabelGroupBox;
        private System.Windows.Forms.Button m_BtnLblForeColor;
        private System.Windows.Forms.Label m_LblForeColor;
        private System.Windows.Forms.Button m_BtnLblBackColor;
        private System.Windows.Forms.Label m_LabelBackColor;
        private System.Windows.Forms.Button m_ButtonLabelFont;
        private System.Windows.Forms.Label m_LabelFontLbl;
        /// <summary>
        /// The OK button copies this box's state into the owner's m_bIsSaveTrue. Nothing else in
        /// this form reads it.
        /// </summary>
        private CTickerPlantCheckBox m_ChkBoxSave;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantButton m_BtnOK;
        private ToolTip m_ToolTipVisualSettings;
        /// <summary>
        /// The form whose settings record is read in Load and replaced in m_BtnOK_Click. It is set
        /// once, in the constructor.
        /// </summary>
        private CFrmMarketDepth m_objfrmMarketDepth;
        /// <summary>
        /// Its CheckedChanged handler enables or disables the two tick buttons. The OK button
        /// writes the tick colors only while this box is checked.
        /// </summary>
        private CTickerPlantCheckBox m_ChkBoxUpTickDownTick;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Both radio buttons, and their caption label1, are hidden in the designer. Their state is
        /// set only by Load and by the check box handler, from the owner's stored
        /// m_bTickColorsOnFont.
        /// </summary>
        private System.Windows.Forms.RadioButton m_RadioBtnFont;
        private System.Windows.Forms.RadioButton m_RadioBtnCell;
        /// <summary>
        /// This button is hidden in the designer, but its Click handler is still wired.
        /// </summary>
        private CTickerPlantButton m_ButtonDefault;
        private System.Windows.Forms.GroupBox m_GroupBoxBidAsk;
        private System.Windows.Forms.Button m_ButtonBidAskBackcolor;
        private System.Windows.Forms.Label m_LabelBidAskBackColor;
        private System.Windows.Forms.Button m_ButtonBidAskFont;
        private System.Windows.Forms.Label m_LabelBidAskFont;
        private System.Windows.Forms.Button m_ButtonBidAskForecolor;
        private Label m_LabelBidAskForeColor;
        private CTickerPlantButton m_BtnBackColor;
        private Label m_lblBackColor;
        private CTickerPlantButton m_BtnFontColor;
        private Label m_lblFontColor;
        #endregion

        #region PublicProperties

        /// <summary>
        /// These pass-through properties expose the working copy. Setting one changes neither the
        /// matching button nor the owner; the callers update the buttons themselves.
        /// </summary>
        public Color BuyForecolor
        {
            get { return m_objBuyForeColor; }
            set { m_objBuyForeColor = value; }
        }

        public Color SellForecolor
        {
            get { return m_objSellForeColor; }
            set { m_objSellForeColor = value; }
        }

        public string FontName
        {
            get { return m_strFontName; }
            set { m_strFontName = value; }
        }

        public float FontSize
        {
            get { return m_nFontSize; }
            set { m_nFontSize = value; }
        }

        public FontStyle FontStyle
        {
            get { return m_nFontStyle; }
            set { m_nFontStyle = value; }
        }

        public Color UpTick
        {
            get { return m_objUpTick; }
            set { m_objUpTick = value; }
        }

        public Color DownTick
        {
            get { return m_objDownTick; }
            set { m_objDownTick = value; }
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

        public string LblFontName
        {
            get { return m_objLblFontName; }
            set { m_objLblFontName = value; }
        }

        public float LblFontSize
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
        /// The getter reports the live state of the check box. The setter only stores
        /// m_bCheckUpDownTick, which the getter never reads, so setting this property changes
        /// neither the box nor later reads.
        /// </summary>
        public bool CheckUpDownTick
        {
            get
            {
                bool m_bIsTrue;
                if (m_ChkBoxUpTickDownTick.Checked == true)
                {
                    m_bIsTrue = true;
                }
                else
                {
                    m_bIsTrue = false;
                }
                return m_bIsTrue;
            }

            set { m_bCheckUpDownTick = value; }
        }

        public string BidAskFontName
        {
            get { return m_strBidAskFontName; }
            set { m_strBidAskFontName = value; }
        }

        public float BidAskFontSize
        {
            get { return m_nBidAskFontSize; }
            set { m_nBidAskFontSize = value; }
        }

        public FontStyle BidAskFontStyle
        {
            get { return m_nBidAskFontStyle; }
            set { m_nBidAskFontStyle = value; }
        }

        public Color BidAskBackcolor
        {
            get { return m_objBidAskBackColor; }
            set { m_objBidAskBackColor = value; }
        }

        public Color BidAskForecolor
        {
            get { return m_objBidAskForeColor; }
            set { m_objBidAskForeColor = value; }
        }
        /// <summary>
        /// Shown on m_BtnBackColor. When unset it stays Color.Empty rather than getting a concrete
        /// default.
        /// </summary>
        public Color ListviewBackColor
        {
            get { return m_objListviewBackColor; }
            set { m_objListviewBackColor = value; }
        }
        /// <summary>
        /// Shown on m_BtnFontColor. When unset it defaults to Black.
        /// </summary>
        public Color FontBackColor
        {
            get { return m_objFontBackColor; }
            set { m_objFontBackColor = value; }
        }
        #endregion

        #region PrivateDataMembers

        /// <summary>
        /// Backing fields for the properties above. They all start at their type defaults
        /// (Color.Empty, null, 0, Regular) until Load fills them.
        /// </summary>
        private Color m_objBuyForeColor;
        private Color m_objSellForeColor;
        private string m_strFontName;
        private float m_nFontSize;
        private FontStyle m_nFontStyle;
        private Color m_objUpTick;
        private Color m_objDownTick;
        private Color m_objLblBackColor;
        private Color m_objLblForeColor;
        private string m_objLblFontName;
        private float m_nLblFontSize;
        private FontStyle m_nLblFontStyle;
        /// <summary>
        /// Written by the CheckUpDownTick setter, Load and the check box handler. The OK button
        /// reads the check box instead.
        /// </summary>
        private bool m_bCheckUpDownTick;
        private string m_strBidAskFontName;
        private float m_nBidAskFontSize;
        private FontStyle m_nBidAskFontStyle;
        private Color m_objBidAskBackColor;
        private Color m_objBidAskForeColor;
        private Color m_objListviewBackColor;
        private Color m_objFontBackColor;
        #endregion

        #region Constructor

        /// <summary>
        /// Takes the owner as object and casts it. Anything other than a CFrmMarketDepth throws
        /// InvalidCastException here. A null owner passes the cast, but Load then throws on its
        /// first use.
        /// </summary>
        public CFrmMarketDepthVisualSettings(object f_objfrmMarketDepth)
        {
            InitializeComponent();
            // The cast comes after InitializeComponent. This is fine because no handler reads the
            // owner until Load runs.
            m_objfrmMarketDepth = (CFrmMarketDepth)f_objfrmMarketDepth;
        }
        #endregion

        #region EventHandling

        /// <summary>
        /// Copies each stored value into the working copy with a per-value default, restores the
        /// tick state, and finally pushes everything onto the buttons. The steps must stay in this
        /// order: the button updates at the end read the properties set above them.
        /// </summary>
        private void CFrmMarketDepthVisualSettings_Load(System.Object sender, System.EventArgs e)
        {
            // The check box still has its designer state here, so the stored tick flag is applied
            // further down.
            if (CheckUpDownTick)
            {
                m_BtnUptick.Enabled = true;
                m_BtnDownTick.Enabled = true;
                m_BtnUptick.BackColor = UpTick;
                m_BtnDownTick.BackColor = DownTick;
                m_ChkBoxUpTickDownTick.Checked = true;
            }
            else
            {
                m_BtnUptick.Enabled = false;
                m_BtnDownTick.Enabled = false;
                this.m_ChkBoxUpTickDownTick.Checked = false;
            }
            // Runs before the stored values are copied. Because the check box is not yet restored,
            // the owner's own tick flag decides whether the tick buttons get tooltips.
            this.SetToolTipSetting();
            // A color counts as unset when it is Color.Empty, which is what a freshly created
            // settings record holds, or when its ARGB is 0 (fully transparent black). For example,
            // Color.FromArgb(0, 0, 0, 0) loads as Blue, while Color.Black (ARGB 0xFF000000) is
            // kept.
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBuyForeColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBuyForeColor.ToArgb()) == 0)
            {
                this.BuyForecolor = Color.Blue;
            }
            else
            {
                this.BuyForecolor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBuyForeColor;
            }
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objSellForeColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objSellForeColor.ToArgb()) == 0)
            {
                this.SellForecolor = Color.Red;
            }
            else
            {
                this.SellForecolor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objSellForeColor;
            }
            // Only null triggers the Tahoma default; any other stored name is used as it is.
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strFontName == null)
            {
                this.FontName = "Tahoma";
            }
            else
            {
                this.FontName = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strFontName;
            }
            // A size of 0 means unset and becomes 8.25 points; for example, a stored 10 is kept.
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nFontSize == 0)
            {
                this.FontSize = 8.25F;
            }
            else
            {
                this.FontSize = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nFontSize;
            }
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nFontStyle.Equals(null))
            {
                this.FontStyle = FontStyle.Regular;
            }
            else
            {
                this.FontStyle = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nFontStyle;
            }
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strLblFontName == null)
            {
                this.LblFontName = "Tahoma";
            }
            else
            {
                this.LblFontName = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strLblFontName;
            }
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nLblFontSize == 0)
            {
                this.LblFontSize = 10;
            }
            else
            {
                this.LblFontSize = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nLblFontSize;
            }
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nLblFontStyle.Equals(null))
            {
                this.LblFontStyle = FontStyle.Regular;
            }
            else
            {
                this.LblFontStyle = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nLblFontStyle;
            }
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblForeColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblForeColor.ToArgb()) == 0)
            {
                this.LblForecolor = Color.White;
            }
            else
            {
                this.LblForecolor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblForeColor;
            }
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblBackColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblBackColor.ToArgb()) == 0)
            {
                // FromName resolves the known system color Highlight, so the default follows the
                // current Windows color scheme.
                this.LblBackcolor = Color.FromName("Highlight");
            }
            else
            {
                this.LblBackcolor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblBackColor;
            }
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strBidAskFontName == null)
            {
                this.BidAskFontName = "Tahoma";
            }
            else
            {
                this.BidAskFontName = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strBidAskFontName;
            }
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nBidAskFontSize == 0)
            {
                this.BidAskFontSize = 12;
            }
            else
            {
                this.BidAskFontSize = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nBidAskFontSize;
            }
            // A style of 0 is FontStyle.Regular, so an unset style is recognised by its size of 0,
            // since both are stored together, and only then comes back as Bold.
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nBidAskFontSize == 0)
            {
                this.BidAskFontStyle = FontStyle.Bold;
            }
            else
            {
                this.BidAskFontStyle = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nBidAskFontStyle;
            }
            // Writes the backing fields directly, which has the same effect as going through the
            // properties.
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskForeColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskForeColor.ToArgb()) == 0)
            {
                this.m_objBidAskForeColor = Color.Black;
            }
            else
            {
                this.m_objBidAskForeColor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskForeColor;
            }
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskBackColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskBackColor.ToArgb()) == 0)
            {
                this.m_objBidAskBackColor = Color.FromName("Yellow");

            }
            else
            {
                this.m_objBidAskBackColor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskBackColor;
            }
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objListViewBackColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objListViewBackColor.ToArgb()) == 0)
            {
                // With Color.Empty here, the swatch assignment at the end of Load lets
                // m_BtnBackColor fall back to its default back color.
                this.ListviewBackColor = Color.Empty;

            }
            else
            {
                this.ListviewBackColor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objListViewBackColor;
            }
            if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objFontBackColor.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objFontBackColor.ToArgb()) == 0)
            {
                this.FontBackColor = Color.Black;

            }
            else
            {
                this.FontBackColor = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objFontBackColor;
            }
            // Tick colors and the radio choice are restored only when the owner stored the tick
            // flag as on; otherwise UpTick and DownTick stay Color.Empty.
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bCheckUpTickDownTick == true)
            {
                // An unset stored tick color stays Color.Empty. When the box is checked two lines
                // below, the check box handler sees ARGB 0 and replaces it with
                // CUIFunctions.UptickVS or DownTickVS.
                if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objUpTick.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objUpTick.ToArgb()) == 0)
                {
                    this.UpTick = Color.Empty;

                }
                else
                {
                    this.UpTick = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objUpTick;
                }
                if ((m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objDownTick.IsEmpty == true) || (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objDownTick.ToArgb()) == 0)
                {
                    this.DownTick = Color.Empty;
                }
                else
                {
                    this.DownTick = m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objDownTick;
                }
                m_bCheckUpDownTick = true;
                // The tick colors must be set before this line. If checking the box changes its
                // state, CheckedChanged fires right away and reads UpTick and DownTick. For
                // example, a stored empty UpTick becomes CUIFunctions.UptickVS at this point.
                this.m_ChkBoxUpTickDownTick.Checked = true;
                // This repeats the radio step that the check box handler has already done from the
                // same flag.
                if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bTickColorsOnFont == true)
                {
                    this.m_RadioBtnFont.Checked = true;
                    this.m_RadioBtnCell.Checked = false;
                }
                else
                {
                    this.m_RadioBtnCell.Checked = true;
                    this.m_RadioBtnFont.Checked = false;
                }
            }
            // Mirrors the working copy onto the buttons: colors as BackColor, fonts by name only.
            // Font size and style are not displayed.
            this.m_BtnBuyForeColor.BackColor = this.BuyForecolor;
            this.m_BtnSellForeColor.BackColor = this.SellForecolor;
            this.m_BtnFont.Text = this.FontName;
            this.m_ButtonLabelFont.Text = this.LblFontName;
            this.m_BtnLblBackColor.BackColor = this.LblBackcolor;
            this.m_BtnLblForeColor.BackColor = this.LblForecolor;
            this.m_BtnUptick.BackColor = this.UpTick;
            this.m_BtnDownTick.BackColor = this.DownTick;
            this.m_ButtonBidAskFont.Text = this.BidAskFontName;
            this.m_ButtonBidAskForecolor.BackColor = this.BidAskForecolor;
            this.m_ButtonBidAskBackcolor.BackColor = this.BidAskBackcolor;
            // Setting a control's BackColor to Color.Empty makes it use its default back color
            // again.
            this.m_BtnBackColor.BackColor = this.ListviewBackColor;
            this.m_BtnFontColor.BackColor = this.FontBackColor;
        }

        /// <summary>
        /// The tick tooltips are added only when the checkbox is ticked or the owner's stored tick
        /// flag is on at the moment this method runs. Ticking the box later does not add them.
        /// </summary>
        private void SetToolTipSetting()
        {
            // At most eight buttons get tooltips, and the two tick buttons only conditionally. The
            // highlight, back color and font color buttons get none.
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnBuyForeColor, " Click here to change the Forecolor of Buy Side");
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnSellForeColor, " Click here to change the ForeColor of Sell Side");
            if (CheckUpDownTick == true || m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bCheckUpTickDownTick == true)
            {
                this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnUptick, " Click here to change the Uptick Color");
                this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnDownTick, " Click here to change the Downtick Color");
            }
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnFont, " Click here to change the Font");
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnLblForeColor, " Click here to change the ForeColor of Label");
            this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnLblBackColor, " Click here to change the BackColor of Label");
            this.m_ToolTipVisualSettings.SetToolTip(this.m_ButtonLabelFont, " Click here to change the Font of Label");

        }
        /// <summary>
        /// Changes the main font's name, size and style together. Cancelling the dialog leaves all
        /// three unchanged.
        /// </summary>
        private void m_BtnFont_Click(System.Object sender, System.EventArgs e)
        {
            // The Font constructor rejects a size of zero or less. Load replaces a stored 0 with
            // 8.25, so the seed is valid after a normal Load.
            this.m_objFontDialog.Font = new Font(this.FontName, this.FontSize, this.FontStyle);
            m_objDialogResult = m_objFontDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The button shows only the family name. Size and style are kept in the properties
                // without being displayed.
                this.m_BtnFont.Text = this.m_objFontDialog.Font.Name;
                this.FontName = this.m_objFontDialog.Font.Name;
                this.FontSize = this.m_objFontDialog.Font.Size;
                this.FontStyle = this.m_objFontDialog.Font.Style;
            }
        }

        /// <summary>
        /// Opens the shared color dialog on the current buy color. On OK, both the swatch and the
        /// property take the new color; on Cancel, neither changes. The other color buttons follow
        /// the same pattern.
        /// </summary>
        private void m_BtnBuyForeColor_Click(System.Object sender, System.EventArgs e)
        {
            this.m_objColorDialog.Color = this.BuyForecolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnBuyForeColor.BackColor = this.m_objColorDialog.Color;
                this.BuyForecolor = this.m_objColorDialog.Color;
            }
        }

        private void m_BtnSellForeColor_Click(System.Object sender, System.EventArgs e)
        {
            this.m_objColorDialog.Color = this.SellForecolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnSellForeColor.BackColor = this.m_objColorDialog.Color;
                this.SellForecolor = this.m_objColorDialog.Color;
            }
        }

        /// <summary>
        /// This button is enabled only while the tick check box is checked, so the handler is
        /// reached only in that state.
        /// </summary>
        private void m_BtnUptick_Click(System.Object sender, System.EventArgs e)
        {
            this.m_objColorDialog.Color = this.UpTick;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnUptick.BackColor = this.m_objColorDialog.Color;
                this.UpTick = this.m_objColorDialog.Color;
            }
        }
        private void m_BtnDownTick_Click(System.Object sender, System.EventArgs e)
        {
            this.m_objColorDialog.Color = DownTick;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnDownTick.BackColor = this.m_objColorDialog.Color;
                this.DownTick = this.m_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Works like m_BtnFont_Click but edits the label font triple, and its size default from
        /// Load is 10.
        /// </summary>
        private void m_ButtonLabelFont_Click(System.Object sender, System.EventArgs e)
        {
            this.m_objFontDialog.Font = new Font(this.LblFontName, this.LblFontSize, this.LblFontStyle);
            m_objDialogResult = m_objFontDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_ButtonLabelFont.Text = this.m_objFontDialog.Font.Name;
                this.LblFontName = this.m_objFontDialog.Font.Name;
                this.LblFontSize = this.m_objFontDialog.Font.Size;
                this.LblFontStyle = this.m_objFontDialog.Font.Style;
            }
        }

        private void m_BtnLblBackColor_Click(System.Object sender, System.EventArgs e)
        {
            this.m_objColorDialog.Color = LblBackcolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnLblBackColor.BackColor = this.m_objColorDialog.Color;
                this.LblBackcolor = this.m_objColorDialog.Color;
            }
        }

        private void m_BtnLblForeColor_Click(System.Object sender, System.EventArgs e)
        {
            this.m_objColorDialog.Color = this.LblForecolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnLblForeColor.BackColor = this.m_objColorDialog.Color;
                this.LblForecolor = this.m_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Builds the owner's settings from scratch. Any field not assigned below keeps its type
        /// default in the new record. The next Load then treats those fields as unset and applies
        /// its own defaults.
        /// </summary>
        private void m_BtnOK_Click(System.Object sender, System.EventArgs e)
        {
            // Replacing the record drops every stored value at once. For example, with the tick
            // box unchecked, the new record has m_bCheckUpTickDownTick false and empty tick
            // colors. Re-checking the box after reopening then shows CUIFunctions.UptickVS and
            // DownTickVS.
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting = new CFrmMarketDepth.tagMarketDepthVisualSetting();
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nFontSize = this.FontSize;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nFontStyle = this.FontStyle;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strFontName = this.FontName;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nLblFontSize = this.LblFontSize;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nLblFontStyle = this.LblFontStyle;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblBackColor = this.LblBackcolor;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objLblForeColor = this.LblForecolor;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strLblFontName = this.LblFontName;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBuyForeColor = this.BuyForecolor;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objSellForeColor = this.SellForecolor;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objListViewBackColor = this.ListviewBackColor;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objFontBackColor = this.FontBackColor;
            // Tick colors are written only while the box is checked. Unchecking it therefore
            // discards the stored tick colors on OK, even though UpTick and DownTick still hold
            // them in this form.
            if (this.m_ChkBoxUpTickDownTick.Checked == true)
            {
                this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bCheckUpTickDownTick = true;
                this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objDownTick = this.DownTick;
                this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objUpTick = this.UpTick;
            }
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nBidAskFontSize = this.BidAskFontSize;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_nBidAskFontStyle = this.BidAskFontStyle;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskBackColor = this.BidAskBackcolor;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_objBidAskForeColor = this.BidAskForecolor;
            this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_strBidAskFontName = this.BidAskFontName;
            // The radio buttons are hidden, so this writes back the value that Load or the check
            // box handler derived from the owner's stored flag.
            if (this.m_RadioBtnFont.Checked == true)
            {
                this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bTickColorsOnFont = true;
            }
            else
            {
                this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bTickColorsOnFont = false;
            }
            if (this.m_ChkBoxSave.Checked == true)
            {
                this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bIsSaveTrue = true;
            }
            else
            {
                this.m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bIsSaveTrue = false;
            }
            // Closing happens only after the owner's record is fully written, so anything the
            // owner does on close sees the new settings.
            this.Close();
        }

        /// <summary>
        /// Cancel does not restore anything. The owner's tick flag is left as it was, since only
        /// OK writes it.
        /// </summary>
        private void m_BtnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// This handler runs both when the user clicks the box and when Load ticks it. Either way
        /// it records the tick flag in this form only; the owner's settings get it when OK is clicked.
        /// </summary>
        private void m_ChkBoxUpTickDownTick_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // When the box is checked, this enables the tick buttons and shows their colors,
            // substituting the CUIFunctions defaults for any color whose ARGB is 0.
            if (m_ChkBoxUpTickDownTick.Checked == true)
            {
                this.m_bCheckUpDownTick = true;
                this.m_BtnDownTick.Enabled = true;
                this.m_BtnUptick.Enabled = true;
                // ToArgb of Color.Empty is also 0, so both empty and fully transparent black
                // colors get the default here.
                if ((this.UpTick.ToArgb()) == 0)
                {
                    this.m_BtnUptick.BackColor = CUIFunctions.UptickVS;
                    this.UpTick = CUIFunctions.UptickVS;
                }
                else
                {
                    m_BtnUptick.BackColor = this.UpTick;
                }

                if (this.DownTick.ToArgb() == 0)
                {
                    this.m_BtnDownTick.BackColor = CUIFunctions.DownTickVS;
                    this.DownTick = CUIFunctions.DownTickVS;
                }
                else
                {
                    this.m_BtnDownTick.BackColor = this.DownTick;
                }
            }
            else
            {
                // When the box is unchecked, this disables the tick buttons and clears their
                // swatches, but UpTick and DownTick keep their values. For example, with UpTick
                // Red, unchecking blanks the swatch, and checking the box again shows Red rather
                // than the default.
                this.m_bCheckUpDownTick = false;
                this.m_BtnDownTick.Enabled = false;
                this.m_BtnUptick.Enabled = false;
                this.m_RadioBtnFont.Checked = false;
                this.m_BtnDownTick.BackColor = Color.Empty;
                this.m_BtnUptick.BackColor = Color.Empty;

            }
            // The radio buttons always end up following the owner's stored flag. This replaces the
            // false that the unchecked branch just set on the font radio button.
            if (m_objfrmMarketDepth.m_stMarketDepthVisualSetting.m_bTickColorsOnFont == true)
            {
                this.m_RadioBtnFont.Checked = true;
                this.m_RadioBtnCell.Checked = false;

            }
            else
            {
                this.m_RadioBtnFont.Checked = false;
                this.m_RadioBtnCell.Checked = true;
            }
        }


        /// <summary>
        /// Resets the working copy and swatches to fixed defaults without touching the owner; the
        /// OK button still has to be clicked for them to take effect. ListviewBackColor,
        /// FontBackColor, UpTick and DownTick keep their current values.
        /// </summary>
        private void m_ButtonDefault_Click(System.Object sender, System.EventArgs e)
        {
            // The strings convert to 8.25 and to style 0, which is FontStyle.Regular.
            this.FontSize = Convert.ToSingle("8.25");
            this.FontStyle = (System.Drawing.FontStyle)Convert.ToInt32("0");
            this.FontName = "Tahoma";
            // This changes the font the button itself is drawn in, not its Text. The button keeps
            // showing the name it had before.
            this.m_BtnFont.Font = new System.Drawing.Font("Tahoma",Convert.ToSingle("8.25"), (System.Drawing.FontStyle)Convert.ToInt32("0"));
            this.LblFontSize = Convert.ToSingle("12");
            // Style 1 is FontStyle.Bold, so the label and highlight defaults are 12-point bold
            // Tahoma.
            this.LblFontStyle = (System.Drawing.FontStyle)Convert.ToInt32("1");
            this.LblFontName = "Tahoma";
            this.LblBackcolor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            this.LblForecolor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            this.m_ButtonLabelFont.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle("8.25"), (System.Drawing.FontStyle)Convert.ToInt32("0"));
            this.BuyForecolor = CUIConstants.Terminal_MarketDepth_Buy_ForeColor;
            this.SellForecolor = CUIConstants.Terminal_MarketDepth_Sell_ForeColor;
            // This only sets the backing field. Unchecking the box on the next line is what
            // disables the tick buttons through CheckedChanged.
            this.CheckUpDownTick = false;
            // If the box was already unchecked, CheckedChanged does not fire. The two swatch lines
            // below clear the tick buttons in either case.
            this.m_ChkBoxUpTickDownTick.Checked = false;
            this.m_BtnBuyForeColor.BackColor = CUIConstants.Terminal_MarketDepth_Buy_ForeColor;
            this.m_BtnSellForeColor.BackColor = CUIConstants.Terminal_MarketDepth_Sell_ForeColor;
            this.m_BtnUptick.BackColor = Color.Empty;
            this.m_BtnDownTick.BackColor = Color.Empty;
            this.m_BtnLblBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            this.m_BtnLblForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            this.BidAskFontSize = Convert.ToSingle("12");
            this.BidAskFontStyle = (System.Drawing.FontStyle)Convert.ToInt32("1");
            this.BidAskFontName = "Tahoma";
            this.BidAskBackcolor = CUIConstants.Terminal_MarketDepth_Default_BidAskBackColor;
            this.BidAskForecolor = CUIConstants.Terminal_MarketDepth_Default_BidAskForeColor;
            this.m_ButtonBidAskFont.Font = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
            this.m_ButtonBidAskBackcolor.BackColor= CUIConstants.Terminal_MarketDepth_Default_BidAskBackColor;
            this.m_ButtonBidAskForecolor.BackColor = CUIConstants.Terminal_MarketDepth_Default_BidAskForeColor;
        }
        /// <summary>
        /// Same pattern as the other font buttons, for the highlight font. Its default size from
        /// Load is 12 and its default style is Bold.
        /// </summary>
        private void m_ButtonBidAskFont_Click(System.Object sender, System.EventArgs e)
        {
            // Any exception from building the seed font or running the dialog is caught and
            // ignored. The dialog stays open, and any assignments after the failing step are
            // skipped.
            try
            {
                this.m_objFontDialog.Font = new Font(BidAskFontName, BidAskFontSize, BidAskFontStyle);
                m_objDialogResult = m_objFontDialog.ShowDialog(this);
                if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    this.m_ButtonBidAskFont.Text = this.m_objFontDialog.Font.Name;
                    this.BidAskFontName = this.m_objFontDialog.Font.Name;
                    this.BidAskFontSize = this.m_objFontDialog.Font.Size;
                    this.BidAskFontStyle = this.m_objFontDialog.Font.Style;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks the highlight back color. Load's default is the system color named Yellow.
        /// </summary>
        private void m_ButtonBidAskBackcolor_Click(object sender, EventArgs e)
        {
            this.m_objColorDialog.Color = BidAskBackcolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_ButtonBidAskBackcolor.BackColor = this.m_objColorDialog.Color;
                this.BidAskBackcolor = this.m_objColorDialog.Color;
            }
        }

        private void m_ButtonBidAskForecolor_Click(object sender, EventArgs e)
        {
            this.m_objColorDialog.Color = BidAskForecolor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_ButtonBidAskForecolor.BackColor = this.m_objColorDialog.Color;
                this.BidAskForecolor = this.m_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Picks ListviewBackColor, which m_BtnBackColor shows as its swatch.
        /// </summary>
        private void m_BtnBackColor_Click(object sender, EventArgs e)
        {
            this.m_objColorDialog.Color = ListviewBackColor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnBackColor.BackColor = this.m_objColorDialog.Color;
                this.ListviewBackColor = this.m_objColorDialog.Color;
            }
        }

        /// <summary>
        /// Picks FontBackColor, which m_BtnFontColor shows as its swatch.
        /// </summary>
        private void m_BtnFontColor_Click(object sender, EventArgs e)
        {
            this.m_objColorDialog.Color = FontBackColor;
            m_objDialogResult = m_objColorDialog.ShowDialog(this);
            if (m_objDialogResult == System.Windows.Forms.DialogResult.OK)
            {
                this.m_BtnFontColor.BackColor = this.m_objColorDialog.Color;
                this.FontBackColor = this.m_objColorDialog.Color;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the components container, and with it the ToolTip, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region WindowsFormDesigner

        /// <summary>
        /// Creates and lays out every control, wires each Click handler, the tick check box's
        /// CheckedChanged and the form's Load, and hides the Default button, label1 and both radio
        /// buttons. It must run before anything touches the controls, which is why the constructor
        /// calls it first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMarketDepthVisualSettings));
            this.m_GroupBoxFont = new System.Windows.Forms.GroupBox();
            this.m_BtnFont = new CTickerPlantButton();
            this.m_LabelFont = new System.Windows.Forms.Label();
            this.m_GroupBoxColors = new System.Windows.Forms.GroupBox();
            this.m_BtnFontColor = new FennoRel.CTickerPlantButton();
            this.m_lblFontColor = new System.Windows.Forms.Label();
            this.m_BtnBackColor = new FennoRel.CTickerPlantButton();
            this.m_lblBackColor = new System.Windows.Forms.Label();
            this.m_ChkBoxUpTickDownTick = new CTickerPlantCheckBox();
            this.m_GrpBoxUpTickDownTick = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_RadioBtnFont = new System.Windows.Forms.RadioButton();
            this.m_RadioBtnCell = new System.Windows.Forms.RadioButton();
            this.m_BtnUptick = new CTickerPlantButton();
            this.m_BtnDownTick = new CTickerPlantButton();
            this.m_LabelUptick = new System.Windows.Forms.Label();
            this.m_LabelDownTick = new System.Windows.Forms.Label();
            this.m_BtnSellForeColor = new CTickerPlantButton();
            this.m_BtnBuyForeColor = new CTickerPlantButton();
            this.m_LabelBIDForeColor = new System.Windows.Forms.Label();
            this.m_LabelASKForeColor = new System.Windows.Forms.Label();
            this.m_LabelGroupBox = new System.Windows.Forms.GroupBox();
            this.m_BtnLblForeColor = new System.Windows.Forms.Button();
            this.m_LblForeColor = new System.Windows.Forms.Label();
            this.m_BtnLblBackColor = new System.Windows.Forms.Button();
            this.m_LabelBackColor = new System.Windows.Forms.Label();
            this.m_ButtonLabelFont = new System.Windows.Forms.Button();
            this.m_LabelFontLbl = new System.Windows.Forms.Label();
            this.m_ToolTipVisualSettings = new ToolTip(this.components);
            this.m_BtnCancel = new CTickerPlantButton();
            this.m_BtnOK = new CTickerPlantButton();
            this.m_ChkBoxSave = new CTickerPlantCheckBox();
            this.m_ButtonDefault = new CTickerPlantButton();
            this.m_GroupBoxBidAsk = new System.Windows.Forms.GroupBox();
            this.m_ButtonBidAskForecolor = new System.Windows.Forms.Button();
            this.m_LabelBidAskForeColor = new System.Windows.Forms.Label();
            this.m_ButtonBidAskBackcolor = new System.Windows.Forms.Button();
            this.m_LabelBidAskBackColor = new System.Windows.Forms.Label();
            this.m_ButtonBidAskFont = new System.Windows.Forms.Button();
            this.m_LabelBidAskFont = new System.Windows.Forms.Label();
            this.m_GroupBoxFont.SuspendLayout();
            this.m_GroupBoxColors.SuspendLayout();
            this.m_GrpBoxUpTickDownTick.SuspendLayout();
            this.m_LabelGroupBox.SuspendLayout();
            this.m_GroupBoxBidAsk.SuspendLayout();
            this.SuspendLayout();
            //
            // m_GroupBoxFont
            //
            this.m_GroupBoxFont.Controls.Add(this.m_BtnFont);
            this.m_GroupBoxFont.Controls.Add(this.m_LabelFont);
            this.m_GroupBoxFont.Location = new System.Drawing.Point(4, 73);
            this.m_GroupBoxFont.Name = "m_GroupBoxFont";
            this.m_GroupBoxFont.Size = new System.Drawing.Size(270, 38);
            this.m_GroupBoxFont.TabIndex = 0;
            this.m_GroupBoxFont.TabStop = false;
            this.m_GroupBoxFont.Text = "Font";
            //
            // m_BtnFont
            //
            this.m_BtnFont.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFont.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnFont.Location = new System.Drawing.Point(61, 9);
            this.m_BtnFont.Name = "m_BtnFont";
            this.m_BtnFont.Size = new System.Drawing.Size(206, 25);
            this.m_BtnFont.TabIndex = 3;
            this.m_BtnFont.UseVisualStyleBackColor = true;
            this.m_BtnFont.Click += new System.EventHandler(this.m_BtnFont_Click);
            //
            // m_LabelFont
            //
            this.m_LabelFont.AutoSize = true;
            this.m_LabelFont.Location = new System.Drawing.Point(14, 15);
            this.m_LabelFont.Name = "m_LabelFont";
            this.m_LabelFont.Size = new System.Drawing.Size(36, 13);
            this.m_LabelFont.TabIndex = 2;
            this.m_LabelFont.Text = "Font :";
            //
            // m_GroupBoxColors
            //
            this.m_GroupBoxColors.Controls.Add(this.m_BtnFontColor);
            this.m_GroupBoxColors.Controls.Add(this.m_lblFontColor);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnBackColor);
            this.m_GroupBoxColors.Controls.Add(this.m_lblBackColor);
            this.m_GroupBoxColors.Controls.Add(this.m_ChkBoxUpTickDownTick);
            this.m_GroupBoxColors.Controls.Add(this.m_GrpBoxUpTickDownTick);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnSellForeColor);
            this.m_GroupBoxColors.Controls.Add(this.m_BtnBuyForeColor);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelBIDForeColor);
            this.m_GroupBoxColors.Controls.Add(this.m_LabelASKForeColor);
            this.m_GroupBoxColors.Location = new System.Drawing.Point(4, 111);
            this.m_GroupBoxColors.Name = "m_GroupBoxColors";
            this.m_GroupBoxColors.Size = new System.Drawing.Size(270, 128);
            this.m_GroupBoxColors.TabIndex = 2;
            this.m_GroupBoxColors.TabStop = false;
            this.m_GroupBoxColors.Text = " Colors ";
            //
            // m_BtnFontColor
            //
            this.m_BtnFontColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFontColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_BtnFontColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnFontColor.Location = new System.Drawing.Point(214, 100);
            this.m_BtnFontColor.Name = "m_BtnFontColor";
            this.m_BtnFontColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnFontColor.TabIndex = 29;
            this.m_BtnFontColor.UseVisualStyleBackColor = false;
            this.m_BtnFontColor.Click += new System.EventHandler(this.m_BtnFontColor_Click);
            //
            // m_lblFontColor
            //
            this.m_lblFontColor.AutoSize = true;
            this.m_lblFontColor.Location = new System.Drawing.Point(137, 106);
            this.m_lblFontColor.Name = "m_lblFontColor";
            this.m_lblFontColor.Size = new System.Drawing.Size(61, 13);
            this.m_lblFontColor.TabIndex = 28;
            this.m_lblFontColor.Text = "Font Color:";
            //
            // m_BtnBackColor
            //
            this.m_BtnBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_BtnBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnBackColor.Location = new System.Drawing.Point(82, 100);
            this.m_BtnBackColor.Name = "m_BtnBackColor";
            this.m_BtnBackColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnBackColor.TabIndex = 27;
            this.m_BtnBackColor.UseVisualStyleBackColor = false;
            this.m_BtnBackColor.Click += new System.EventHandler(this.m_BtnBackColor_Click);
            //
            // m_lblBackColor
            //
            this.m_lblBackColor.AutoSize = true;
            this.m_lblBackColor.Location = new System.Drawing.Point(2, 106);
            this.m_lblBackColor.Name = "m_lblBackColor";
            this.m_lblBackColor.Size = new System.Drawing.Size(61, 13);
            this.m_lblBackColor.TabIndex = 26;
            this.m_lblBackColor.Text = "Back Color:";
            //
            // m_ChkBoxUpTickDownTick
            //
            this.m_ChkBoxUpTickDownTick.AutoSize = true;
            this.m_ChkBoxUpTickDownTick.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxUpTickDownTick.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxUpTickDownTick.Location = new System.Drawing.Point(4, 43);
            this.m_ChkBoxUpTickDownTick.Name = "m_ChkBoxUpTickDownTick";
            this.m_ChkBoxUpTickDownTick.Size = new System.Drawing.Size(121, 17);
            this.m_ChkBoxUpTickDownTick.TabIndex = 16;
            this.m_ChkBoxUpTickDownTick.Text = "UpTick/DownTick";
            this.m_ChkBoxUpTickDownTick.UseVisualStyleBackColor = true;
            this.m_ChkBoxUpTickDownTick.CheckedChanged += new System.EventHandler(this.m_ChkBoxUpTickDownTick_CheckedChanged);
            //
            // m_GrpBoxUpTickDownTick
            //
            this.m_GrpBoxUpTickDownTick.Controls.Add(this.label1);
            this.m_GrpBoxUpTickDownTick.Controls.Add(this.m_RadioBtnFont);
            this.m_GrpBoxUpTickDownTick.Controls.Add(this.m_RadioBtnCell);
            this.m_GrpBoxUpTickDownTick.Controls.Add(this.m_BtnUptick);
            this.m_GrpBoxUpTickDownTick.Controls.Add(this.m_BtnDownTick);
            this.m_GrpBoxUpTickDownTick.Controls.Add(this.m_LabelUptick);
            this.m_GrpBoxUpTickDownTick.Controls.Add(this.m_LabelDownTick);
            this.m_GrpBoxUpTickDownTick.Location = new System.Drawing.Point(4, 58);
            this.m_GrpBoxUpTickDownTick.Name = "m_GrpBoxUpTickDownTick";
            this.m_GrpBoxUpTickDownTick.Size = new System.Drawing.Size(262, 39);
            this.m_GrpBoxUpTickDownTick.TabIndex = 25;
            this.m_GrpBoxUpTickDownTick.TabStop = false;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Tick Colors on : ";
            this.label1.Visible = false;
            //
            // m_RadioBtnFont
            //
            this.m_RadioBtnFont.AutoSize = true;
            this.m_RadioBtnFont.Location = new System.Drawing.Point(208, 42);
            this.m_RadioBtnFont.Name = "m_RadioBtnFont";
            this.m_RadioBtnFont.Size = new System.Drawing.Size(47, 17);
            this.m_RadioBtnFont.TabIndex = 30;
            this.m_RadioBtnFont.TabStop = true;
            this.m_RadioBtnFont.Text = "Font";
            this.m_RadioBtnFont.UseVisualStyleBackColor = true;
            this.m_RadioBtnFont.Visible = false;
            //
            // m_RadioBtnCell
            //
            this.m_RadioBtnCell.AutoSize = true;
            this.m_RadioBtnCell.Location = new System.Drawing.Point(136, 42);
            this.m_RadioBtnCell.Name = "m_RadioBtnCell";
            this.m_RadioBtnCell.Size = new System.Drawing.Size(42, 17);
            this.m_RadioBtnCell.TabIndex = 29;
            this.m_RadioBtnCell.TabStop = true;
            this.m_RadioBtnCell.Text = "Cell";
            this.m_RadioBtnCell.UseVisualStyleBackColor = true;
            this.m_RadioBtnCell.Visible = false;
            //
            // m_BtnUptick
            //
            this.m_BtnUptick.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnUptick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnUptick.Enabled = false;
            this.m_BtnUptick.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnUptick.Location = new System.Drawing.Point(77, 10);
            this.m_BtnUptick.Name = "m_BtnUptick";
            this.m_BtnUptick.Size = new System.Drawing.Size(51, 25);
            this.m_BtnUptick.TabIndex = 19;
            this.m_BtnUptick.UseVisualStyleBackColor = false;
            this.m_BtnUptick.Click += new System.EventHandler(this.m_BtnUptick_Click);
            //
            // m_BtnDownTick
            //
            this.m_BtnDownTick.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnDownTick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnDownTick.Enabled = false;
            this.m_BtnDownTick.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnDownTick.Location = new System.Drawing.Point(209, 10);
            this.m_BtnDownTick.Name = "m_BtnDownTick";
            this.m_BtnDownTick.Size = new System.Drawing.Size(51, 25);
            this.m_BtnDownTick.TabIndex = 24;
            this.m_BtnDownTick.UseVisualStyleBackColor = false;
            this.m_BtnDownTick.Click += new System.EventHandler(this.m_BtnDownTick_Click);
            //
            // m_LabelUptick
            //
            this.m_LabelUptick.AutoSize = true;
            this.m_LabelUptick.Location = new System.Drawing.Point(4, 16);
            this.m_LabelUptick.Name = "m_LabelUptick";
            this.m_LabelUptick.Size = new System.Drawing.Size(48, 13);
            this.m_LabelUptick.TabIndex = 1;
            this.m_LabelUptick.Text = "Up Tick :";
            //
            // m_LabelDownTick
            //
            this.m_LabelDownTick.AutoSize = true;
            this.m_LabelDownTick.Location = new System.Drawing.Point(133, 16);
            this.m_LabelDownTick.Name = "m_LabelDownTick";
            this.m_LabelDownTick.Size = new System.Drawing.Size(62, 13);
            this.m_LabelDownTick.TabIndex = 11;
            this.m_LabelDownTick.Text = "Down Tick :";
            //
            // m_BtnSellForeColor
            //
            this.m_BtnSellForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSellForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnSellForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnSellForeColor.Location = new System.Drawing.Point(214, 15);
            this.m_BtnSellForeColor.Name = "m_BtnSellForeColor";
            this.m_BtnSellForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnSellForeColor.TabIndex = 23;
            this.m_BtnSellForeColor.UseVisualStyleBackColor = false;
            this.m_BtnSellForeColor.Click += new System.EventHandler(this.m_BtnSellForeColor_Click);
            //
            // m_BtnBuyForeColor
            //
            this.m_BtnBuyForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnBuyForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnBuyForeColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.m_BtnBuyForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnBuyForeColor.Location = new System.Drawing.Point(82, 15);
            this.m_BtnBuyForeColor.Name = "m_BtnBuyForeColor";
            this.m_BtnBuyForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnBuyForeColor.TabIndex = 18;
            this.m_BtnBuyForeColor.UseVisualStyleBackColor = false;
            this.m_BtnBuyForeColor.Click += new System.EventHandler(this.m_BtnBuyForeColor_Click);
            //
            // m_LabelBIDForeColor
            //
            this.m_LabelBIDForeColor.AutoSize = true;
            this.m_LabelBIDForeColor.Location = new System.Drawing.Point(133, 21);
            this.m_LabelBIDForeColor.Name = "m_LabelBIDForeColor";
            this.m_LabelBIDForeColor.Size = new System.Drawing.Size(83, 13);
            this.m_LabelBIDForeColor.TabIndex = 10;
            this.m_LabelBIDForeColor.Text = "Sell Fore Color :";
            //
            // m_LabelASKForeColor
            //
            this.m_LabelASKForeColor.AutoSize = true;
            this.m_LabelASKForeColor.Location = new System.Drawing.Point(2, 21);
            this.m_LabelASKForeColor.Name = "m_LabelASKForeColor";
            this.m_LabelASKForeColor.Size = new System.Drawing.Size(82, 13);
            this.m_LabelASKForeColor.TabIndex = 0;
            this.m_LabelASKForeColor.Text = "Buy Fore Color:";
            //
            // m_LabelGroupBox
            //
            this.m_LabelGroupBox.Controls.Add(this.m_BtnLblForeColor);
            this.m_LabelGroupBox.Controls.Add(this.m_LblForeColor);
            this.m_LabelGroupBox.Controls.Add(this.m_BtnLblBackColor);
            this.m_LabelGroupBox.Controls.Add(this.m_LabelBackColor);
            this.m_LabelGroupBox.Controls.Add(this.m_ButtonLabelFont);
            this.m_LabelGroupBox.Controls.Add(this.m_LabelFontLbl);
            this.m_LabelGroupBox.Location = new System.Drawing.Point(4, 239);
            this.m_LabelGroupBox.Name = "m_LabelGroupBox";
            this.m_LabelGroupBox.Size = new System.Drawing.Size(270, 75);
            this.m_LabelGroupBox.TabIndex = 12;
            this.m_LabelGroupBox.TabStop = false;
            this.m_LabelGroupBox.Text = "Label Settings";
            //
            // m_BtnLblForeColor
            //
            this.m_BtnLblForeColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_BtnLblForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblForeColor.Location = new System.Drawing.Point(209, 43);
            this.m_BtnLblForeColor.Name = "m_BtnLblForeColor";
            this.m_BtnLblForeColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblForeColor.TabIndex = 5;
            this.m_BtnLblForeColor.UseVisualStyleBackColor = false;
            this.m_BtnLblForeColor.Click += new System.EventHandler(this.m_BtnLblForeColor_Click);
            //
            // m_LblForeColor
            //
            this.m_LblForeColor.AutoSize = true;
            this.m_LblForeColor.Location = new System.Drawing.Point(139, 49);
            this.m_LblForeColor.Name = "m_LblForeColor";
            this.m_LblForeColor.Size = new System.Drawing.Size(58, 13);
            this.m_LblForeColor.TabIndex = 4;
            this.m_LblForeColor.Text = "ForeColor:";
            //
            // m_BtnLblBackColor
            //
            this.m_BtnLblBackColor.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_BtnLblBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLblBackColor.Location = new System.Drawing.Point(76, 43);
            this.m_BtnLblBackColor.Name = "m_BtnLblBackColor";
            this.m_BtnLblBackColor.Size = new System.Drawing.Size(51, 25);
            this.m_BtnLblBackColor.TabIndex = 3;
            this.m_BtnLblBackColor.UseVisualStyleBackColor = false;
            this.m_BtnLblBackColor.Click += new System.EventHandler(this.m_BtnLblBackColor_Click);
            //
            // m_LabelBackColor
            //
            this.m_LabelBackColor.AutoSize = true;
            this.m_LabelBackColor.Location = new System.Drawing.Point(7, 49);
            this.m_LabelBackColor.Name = "m_LabelBackColor";
            this.m_LabelBackColor.Size = new System.Drawing.Size(58, 13);
            this.m_LabelBackColor.TabIndex = 2;
            this.m_LabelBackColor.Text = "BackColor:";
            //
            // m_ButtonLabelFont
            //
            this.m_ButtonLabelFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonLabelFont.Location = new System.Drawing.Point(48, 15);
            this.m_ButtonLabelFont.Name = "m_ButtonLabelFont";
            this.m_ButtonLabelFont.Size = new System.Drawing.Size(211, 25);
            this.m_ButtonLabelFont.TabIndex = 1;
            this.m_ButtonLabelFont.UseVisualStyleBackColor = true;
            this.m_ButtonLabelFont.Click += new System.EventHandler(this.m_ButtonLabelFont_Click);
            //
            // m_LabelFontLbl
            //
            this.m_LabelFontLbl.AutoSize = true;
            this.m_LabelFontLbl.Location = new System.Drawing.Point(8, 21);
            this.m_LabelFontLbl.Name = "m_LabelFontLbl";
            this.m_LabelFontLbl.Size = new System.Drawing.Size(36, 13);
            this.m_LabelFontLbl.TabIndex = 0;
            this.m_LabelFontLbl.Text = "Font :";
            //
            // m_BtnCancel
            //
            this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnCancel.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnCancel.Location = new System.Drawing.Point(206, 318);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
            this.m_BtnCancel.TabIndex = 15;
            this.m_BtnCancel.Text = "&Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            //
            // m_BtnOK
            //
            this.m_BtnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnOK.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnOK.Location = new System.Drawing.Point(138, 318);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(67, 25);
            this.m_BtnOK.TabIndex = 14;
            this.m_BtnOK.Text = "&OK";
            this.m_BtnOK.UseVisualStyleBackColor = true;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            //
            // m_ChkBoxSave
            //
            this.m_ChkBoxSave.AutoSize = true;
            this.m_ChkBoxSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ChkBoxSave.Location = new System.Drawing.Point(4, 321);
            this.m_ChkBoxSave.Name = "m_ChkBoxSave";
            this.m_ChkBoxSave.Size = new System.Drawing.Size(51, 17);
            this.m_ChkBoxSave.TabIndex = 13;
            this.m_ChkBoxSave.Text = "Save";
            this.m_ChkBoxSave.UseVisualStyleBackColor = true;
            //
            // m_ButtonDefault
            //
            this.m_ButtonDefault.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonDefault.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonDefault.Location = new System.Drawing.Point(70, 319);
            this.m_ButtonDefault.Name = "m_ButtonDefault";
            this.m_ButtonDefault.Size = new System.Drawing.Size(67, 25);
            this.m_ButtonDefault.TabIndex = 16;
            this.m_ButtonDefault.Text = "&Default";
            this.m_ButtonDefault.UseVisualStyleBackColor = true;
            this.m_ButtonDefault.Visible = false;
            this.m_ButtonDefault.Click += new System.EventHandler(this.m_ButtonDefault_Click);
            //
            // m_GroupBoxBidAsk
            //
            this.m_GroupBoxBidAsk.Controls.Add(this.m_ButtonBidAskForecolor);
            this.m_GroupBoxBidAsk.Controls.Add(this.m_LabelBidAskForeColor);
            this.m_GroupBoxBidAsk.Controls.Add(this.m_ButtonBidAskBackcolor);
            this.m_GroupBoxBidAsk.Controls.Add(this.m_LabelBidAskBackColor);
            this.m_GroupBoxBidAsk.Controls.Add(this.m_ButtonBidAskFont);
            this.m_GroupBoxBidAsk.Controls.Add(this.m_LabelBidAskFont);
            this.m_GroupBoxBidAsk.Location = new System.Drawing.Point(3, -1);
            this.m_GroupBoxBidAsk.Name = "m_GroupBoxBidAsk";
            this.m_GroupBoxBidAsk.Size = new System.Drawing.Size(270, 75);
            this.m_GroupBoxBidAsk.TabIndex = 17;
            this.m_GroupBoxBidAsk.TabStop = false;
            this.m_GroupBoxBidAsk.Text = "HighLight Settings";
            //
            // m_ButtonBidAskForecolor
            //
            this.m_ButtonBidAskForecolor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_ButtonBidAskForecolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonBidAskForecolor.Location = new System.Drawing.Point(208, 43);
            this.m_ButtonBidAskForecolor.Name = "m_ButtonBidAskForecolor";
            this.m_ButtonBidAskForecolor.Size = new System.Drawing.Size(51, 25);
            this.m_ButtonBidAskForecolor.TabIndex = 7;
            this.m_ButtonBidAskForecolor.UseVisualStyleBackColor = false;
            this.m_ButtonBidAskForecolor.Click += new System.EventHandler(this.m_ButtonBidAskForecolor_Click);
            //
            // m_LabelBidAskForeColor
            //
            this.m_LabelBidAskForeColor.AutoSize = true;
            this.m_LabelBidAskForeColor.Location = new System.Drawing.Point(138, 49);
            this.m_LabelBidAskForeColor.Name = "m_LabelBidAskForeColor";
            this.m_LabelBidAskForeColor.Size = new System.Drawing.Size(58, 13);
            this.m_LabelBidAskForeColor.TabIndex = 6;
            this.m_LabelBidAskForeColor.Text = "ForeColor:";
            //
            // m_ButtonBidAskBackcolor
            //
            this.m_ButtonBidAskBackcolor.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_ButtonBidAskBackcolor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonBidAskBackcolor.Location = new System.Drawing.Point(76, 43);
            this.m_ButtonBidAskBackcolor.Name = "m_ButtonBidAskBackcolor";
            this.m_ButtonBidAskBackcolor.Size = new System.Drawing.Size(51, 25);
            this.m_ButtonBidAskBackcolor.TabIndex = 3;
            this.m_ButtonBidAskBackcolor.UseVisualStyleBackColor = false;
            this.m_ButtonBidAskBackcolor.Click += new System.EventHandler(this.m_ButtonBidAskBackcolor_Click);
            //
            // m_LabelBidAskBackColor
            //
            this.m_LabelBidAskBackColor.AutoSize = true;
            this.m_LabelBidAskBackColor.Location = new System.Drawing.Point(7, 49);
            this.m_LabelBidAskBackColor.Name = "m_LabelBidAskBackColor";
            this.m_LabelBidAskBackColor.Size = new System.Drawing.Size(58, 13);
            this.m_LabelBidAskBackColor.TabIndex = 2;
            this.m_LabelBidAskBackColor.Text = "BackColor:";
            //
            // m_ButtonBidAskFont
            //
            this.m_ButtonBidAskFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ButtonBidAskFont.Location = new System.Drawing.Point(48, 15);
            this.m_ButtonBidAskFont.Name = "m_ButtonBidAskFont";
            this.m_ButtonBidAskFont.Size = new System.Drawing.Size(211, 25);
            this.m_ButtonBidAskFont.TabIndex = 1;
            this.m_ButtonBidAskFont.UseVisualStyleBackColor = true;
            this.m_ButtonBidAskFont.Click += new System.EventHandler(this.m_ButtonBidAskFont_Click);
            //
            // m_LabelBidAskFont
            //
            this.m_LabelBidAskFont.AutoSize = true;
            this.m_LabelBidAskFont.Location = new System.Drawing.Point(8, 21);
            this.m_LabelBidAskFont.Name = "m_LabelBidAskFont";
            this.m_LabelBidAskFont.Size = new System.Drawing.Size(36, 13);
            this.m_LabelBidAskFont.TabIndex = 0;
            this.m_LabelBidAskFont.Text = "Font :";
            //
            // CFrmMarketDepthVisualSettings
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 348);
            this.Controls.Add(this.m_GroupBoxBidAsk);
            this.Controls.Add(this.m_ButtonDefault);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOK);
            this.Controls.Add(this.m_ChkBoxSave);
            this.Controls.Add(this.m_LabelGroupBox);
            this.Controls.Add(this.m_GroupBoxColors);
            this.Controls.Add(this.m_GroupBoxFont);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmMarketDepthVisualSettings";
            this.Text = "Visual Settings";
            this.Load += new System.EventHandler(this.CFrmMarketDepthVisualSettings_Load);
            this.m_GroupBoxFont.ResumeLayout(false);
            this.m_GroupBoxFont.PerformLayout();
            this.m_GroupBoxColors.ResumeLayout(false);
            this.m_GroupBoxColors.PerformLayout();
            this.m_GrpBoxUpTickDownTick.ResumeLayout(false);
            this.m_GrpBoxUpTickDownTick.PerformLayout();
            this.m_LabelGroupBox.ResumeLayout(false);
            this.m_LabelGroupBox.PerformLayout();
            this.m_GroupBoxBidAsk.ResumeLayout(false);
            this.m_GroupBoxBidAsk.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
