/*
 * Lets a user edit a market watch window's fonts, colors, grid, spacing and tick-color options,
 * working on copies of that window's current settings. When the form loads, it reads
 * m_objFrmMarketWatch.m_stLocalMarketWatchProperties into private fields that are exposed as
 * properties, and it paints each swatch button with its value. Each picker seeds a dialog from the
 * market watch value and stores the user's choice in both the swatch and the field. OK checks two
 * color pairs, fills any still-unset value from the market watch, and raises
 * m_eventVisualSettingsProcess so a subscriber can read the properties back. Per-symbol colors and
 * thresholds go through a child FrmSymbolColor dialog, which returns them by calling
 * SetSymbolColors.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
	public class CFrmVisualSettings : System.Windows.Forms.Form
	{
		#region " Member Variable of CFrmVisualSettings"
		/// <summary>
		/// The market watch window whose settings are read. It must be set before Load runs,
		/// because Load and every picker dereference it without a null check.
		/// </summary>
		private CfrmMarketWatch m_objFrmMarketWatch= null;
		/// <summary>
		/// Starts at 1. OK overwrites it only when the spin box has a selected item, and Default
		/// sets it directly.
		/// </summary>
		int m_nExtraSpacing=1;
		/// <summary>
		/// One color dialog shared by every color button. Each handler sets its Color before
		/// ShowDialog, so no picker sees a choice left over from another.
		/// </summary>
		System.Windows.Forms.ColorDialog l_objColorDialog =new ColorDialog();
		/// <summary>
		/// The symbol-color dialog. A new one is created on each Symbol Color click and disposed as
		/// soon as its modal loop returns.
		/// </summary>
		private FrmSymbolColor m_frmColor;
		/// <summary>
		/// Color.Empty marks a color that nothing has set yet. OK tests IsEmpty to decide whether
		/// to fall back to the market watch value.
		/// </summary>
		private Color m_objBackColor = System.Drawing.Color.Empty; 
		private Color m_objUptick = System.Drawing.Color.Empty; 
		private Color m_objEvenRow = System.Drawing.Color.Empty; 
		private Color m_objBounceBar = System.Drawing.Color.Empty; 
		private Color m_objHighlightBar = System.Drawing.Color.Empty; 
		private Color m_objForeColor = System.Drawing.Color.Empty; 
		private Color m_objDownTick = System.Drawing.Color.Empty; 
		private Color m_objOddRow = System.Drawing.Color.Empty; 
		/// <summary>
		/// Null until the font dialog returns OK or Default runs. OK then substitutes the market
		/// watch font.
		/// </summary>
		private Font m_objButtonFont = null;
		private bool m_bGridLines;
		private bool m_bLTPChange;
		private Color m_objGridColor = System.Drawing.Color.Empty; 
		private Font m_objLblButtonFont = null;
		private Color m_objLblForeColor = System.Drawing.Color.Empty; 
		private Color m_objLblBackColor = System.Drawing.Color.Empty; 
		/// <summary>
		/// True means tick colors paint the cell and false means they paint the font. OK sets it
		/// from the Cell radio button.
		/// </summary>
		private bool m_bTickColorForBackGround=false;
		private Color m_objColBackColor = System.Drawing.Color.Empty; 
		private Color m_objColForeColor = System.Drawing.Color.Empty; 
		/// <summary>
		/// SymbolForeColor comes from its own swatch button. Colors 1 to 6 are set only through
		/// FrmSymbolColor and SetSymbolColors.
		/// </summary>
		private Color m_objSymbollForeColor = System.Drawing.Color.Empty; 
		private Color m_objSymbollForeColor1 = System.Drawing.Color.Empty;
		private Color m_objSymbollForeColor2 = System.Drawing.Color.Empty; 
		private Color m_objSymbollForeColor3 = System.Drawing.Color.Empty; 
		private Color m_objSymbollForeColor4 = System.Drawing.Color.Empty;
		private Color m_objSymbollForeColor5 = System.Drawing.Color.Empty; 
		private Color m_objSymbollForeColor6 = System.Drawing.Color.Empty; 
		/// <summary>
		/// Five max values and five min values that travel with the six symbol colors to and from
		/// FrmSymbolColor.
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

		#endregion 

		#region " Controls Initialization & events "
		/// <summary>
		/// Designer-created controls. Their layout, captions and event wiring are set in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.GroupBox m_GroupBoxFont;
		private System.Windows.Forms.Label m_LabelFont;
		private System.Windows.Forms.GroupBox m_GroupBoxColors;
		private System.Windows.Forms.Label m_LabelHighlightBar;
		private System.Windows.Forms.Label m_LabelBounceBar;
		private System.Windows.Forms.Label m_LabelEvenRow;
		private System.Windows.Forms.Label m_LabelUptick;
		private System.Windows.Forms.Label m_LabelBackColor;
		private System.Windows.Forms.Label m_LabelOddRow;
		private System.Windows.Forms.Label m_LabelDownTick;
		private System.Windows.Forms.Label m_LabelForeColor;
		private System.Windows.Forms.GroupBox m_GroupBoxMisc;
		private CTickerPlantButton m_BtnFont;
		private CTickerPlantButton m_BtnBounceBar;
		private CTickerPlantButton m_BtnEvenRow;
		private CTickerPlantButton m_BtnUptick;
		private CTickerPlantButton m_BtnBackColor;
		private CTickerPlantButton m_BtnOddRow;
		private CTickerPlantButton m_BtnDownTick;
		private CTickerPlantButton m_BtnForeColor;
		private CTickerPlantButton m_BtnHighlightBar;
		private CTickerPlantCheckBox m_ChkBoxAllowSort;
		private CTickerPlantCheckBox m_ChkBoxShowGrid;
		private CTickerPlantCheckBox m_ChkBoxSetAsDefault;
		private CTickerPlantButton m_BtnDefault;
		private CTickerPlantButton m_BtnOK;
		private CTickerPlantButton m_BtnCancel;
		private CTickerPlantDomainUpDown m_DmnUpDownES;
		private System.Windows.Forms.Label m_LblExtraSpacing;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip m_ToolTipVisualSettings;
		private System.Windows.Forms.GroupBox m_GrpBoxLabelSettings;
		private CTickerPlantButton m_BtnLblFont;
		private System.Windows.Forms.Label m_LabelFontLabelSettings;
		private CTickerPlantButton m_BtnLblForeColor;
		private CTickerPlantButton m_BtnLblBackColor;
		private System.Windows.Forms.Label m_LabelForeColorLblSettings;
		private System.Windows.Forms.Label m_LabelBackColorLblSettings;
        private System.Windows.Forms.RadioButton m_RadioBtnFont;
		private System.Windows.Forms.RadioButton m_RadioBtnCell;
        private System.Windows.Forms.Label label1;
        private CTickerPlantButton m_btnGridColor;
        private System.Windows.Forms.Label m_LabelGridColor;
        private System.Windows.Forms.GroupBox m_GrpBoxColumnHeader;
		private CTickerPlantButton m_BtnColForeColor;
		private CTickerPlantButton m_BtnColBackColor;
        private Label m_LabelColForeColor;
        private Label m_LabelColBackColor;
        private CTickerPlantButton m_BtnSymbolColor;
        private Label m_LabelSymbolColor;
        private CTickerPlantButton m_BtnSymbolSetting;
        private CheckBox m_TPColorChnageCheckBox;

		#region " Constructor/Destructor"
		/// <summary>
		/// Builds the controls first and then stores the market watch reference. Load reads that
		/// reference only when the form is shown, by which time it is set.
		/// </summary>
		public CFrmVisualSettings(CfrmMarketWatch f_objFrmMarketWatch)
		{
			InitializeComponent();
			this.m_objFrmMarketWatch = f_objFrmMarketWatch;
		}
		#endregion 

		#endregion 

		#region " Public Settings Variables"
		/// <summary>
		/// A parameterless notification. Subscribers are expected to read the public properties of
		/// this form after it fires.
		/// </summary>
		public delegate void m_objFrmVisualSettingsProcess();
		public event m_objFrmVisualSettingsProcess m_eventVisualSettingsProcess;
		/// <summary>
		/// Each settings property below wraps one private field. Load fills it, a picker or
		/// checkbox changes it, and OK completes it before raising the event.
		/// </summary>
		public System.Drawing.Color Backcolor
		{
			get{return m_objBackColor;}
			set{m_objBackColor = value;}
		}
		public System.Drawing.Color Uptick
		{
			get{return m_objUptick;}
			set{m_objUptick = value;}
		}
		public System.Drawing.Color EvenRow
		{
			get{return m_objEvenRow;}	
			set{m_objEvenRow = value;}
		}

		public System.Drawing.Color BounceBar
		{
			get{return m_objBounceBar;}
			set{m_objBounceBar = value;}
		}

		public System.Drawing.Color HighlightBar
		{
			get{return m_objHighlightBar;}
			set{m_objHighlightBar = value;}
		}

		public System.Drawing.Color Forecolor
		{
			get{return m_objForeColor;}
			set{m_objForeColor = value;}
		}
		/// <summary>
		/// Returns a fixed string equal to the class name and reads no instance state, so it can be
		/// called without a form instance.
		/// </summary>
		public static string GetVisualSettingsString()
		{
			return "CFrmVisualSettings";
		}

		public System.Drawing.Color DownTick
		{
			get{return m_objDownTick;}
			set{m_objDownTick = value;}
		}
		public System.Drawing.Color OddRow
		{
			get{return m_objOddRow;}
			set{m_objOddRow = value;}
		}
		public System.Drawing.Font ButtonFont
		{
			get{return m_objButtonFont;}
			set{m_objButtonFont = value;}
		}
		public int ExtraSpacing
		{
			get{return m_nExtraSpacing;}
			set{m_nExtraSpacing = value;}
		}
		public bool GridLines
		{
			get{return m_bGridLines;}
			set{m_bGridLines = value;}
		}
		public bool LTPChange
		{
			get{return m_bLTPChange;}
			set{m_bLTPChange = value;}
		}
		public System.Drawing.Color  GridColor
		{
			get{return m_objGridColor;}
			set{m_objGridColor = value;}
		}
		/// <summary>
		/// Returns the live state of the Set as Default checkbox rather than a stored field.
		/// </summary>
		public bool SetAsDefault
		{
			get{return m_ChkBoxSetAsDefault.Checked;}
			set{}
		}
		public System.Drawing.Font LblButtonFont
		{
			get{return m_objLblButtonFont;}
			set{m_objLblButtonFont = value;}
		}
		public System.Drawing.Color  LblForecolor
		{
			get{return m_objLblForeColor;}
			set{m_objLblForeColor = value;}
		}
		public System.Drawing.Color  LblBackcolor
		{
			get{return m_objLblBackColor;}
			set{m_objLblBackColor = value;}
		}
		public bool TickColorForBackGround
		{
			get{return m_bTickColorForBackGround;}
			set{m_bTickColorForBackGround = value;}
		}
		public System.Drawing.Color  ColBackColor
		{
			get{return m_objColBackColor;}
			set{m_objColBackColor = value;}
		}
		public System.Drawing.Color  ColForeColor
		{
			get{return m_objColForeColor;}
			set{m_objColForeColor = value;}
		}
		public System.Drawing.Color  SymbolForeColor
		{
			get{return m_objSymbollForeColor;}
			set{m_objSymbollForeColor = value;}
		}
		public System.Drawing.Color  SymbolForeColor1
		{
			get{return m_objSymbollForeColor1;}
			set{m_objSymbollForeColor1 = value;}
		}
		public System.Drawing.Color  SymbolForeColor2
		{
			get{return m_objSymbollForeColor2;}
			set{m_objSymbollForeColor2 = value;}
		}
		public System.Drawing.Color  SymbolForeColor3
		{
			get{return m_objSymbollForeColor3;}
			set{m_objSymbollForeColor3 = value;}
		}
		public System.Drawing.Color  SymbolForeColor4
		{
			get{return m_objSymbollForeColor4;}
			set{m_objSymbollForeColor4 = value;}
		}
		public System.Drawing.Color  SymbolForeColor5
		{
			get{return m_objSymbollForeColor5;}
			set{m_objSymbollForeColor5 = value;}
		}
		public System.Drawing.Color  SymbolForeColor6
		{
			get{return m_objSymbollForeColor6;}
			set{m_objSymbollForeColor6 = value;}
		}
		public double MaxValue1
		{
			get{return m_nMax1;}
			set{m_nMax1 = value;}
		}
		public double MaxValue2
		{
			get{return m_nMax2;}
			set{m_nMax2 = value;}
		}
		public double MaxValue3
		{
			get{return m_nMax3;}
			set{m_nMax3 = value;}
		}
		public double MaxValue4
		{
			get{return m_nMax4;}
			set{m_nMax4 = value;}
		}
		public double MaxValue5
		{
			get{return m_nMax5;}
			set{m_nMax5 = value;}
		}
		public double MinValue1
		{
			get{return m_nMinValue1;}
			set{m_nMinValue1 = value;}
		}
		public double MinValue2
		{
			get{return m_nMinValue2;}
			set{m_nMinValue2 = value;}
		}
		public double MinValue3
		{
			get{return m_nMinValue3;}
			set{m_nMinValue3 = value;}
		}
		public double MinValue4
		{
			get{return m_nMinValue4;}
			set{m_nMinValue4 = value;}
		}
		public double MinValue5
		{
			get{return m_nMinValue5;}
			set{m_nMinValue5 = value;}
		}
		#endregion 


		/// <summary>
		/// Copies every current setting from the market watch into the swatches and fields. In a
		/// few cases it also writes defaults back into the market watch when a value is missing
		/// there.
		/// </summary>
		private void FrmVisualSettings_Load(object sender, System.EventArgs e)
		{
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnBackColor," Click here to change the Backcolor");
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnForeColor," Click here to change the ForeColor");
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnUptick," Click here to change the Uptick Color");
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnDownTick," Click here to change the Downtick Color");
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnFont," Click here to change the Font");
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnLblBackColor," Click here to change the Backcolor of Label");
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnLblForeColor," Click here to change the ForeColor of Label");
			this.m_ToolTipVisualSettings.SetToolTip( this.m_BtnLblFont," Click here to change the Font of Label");

			// Back color swatches get the color as both BackColor and ForeColor, so the button
			// shows one solid color and no visible text.
			m_BtnBackColor.BackColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
			m_BtnBackColor.ForeColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
			Backcolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
			m_BtnForeColor.BackColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
			m_BtnForeColor.ForeColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
			Forecolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
			
			// If the market watch has no label back color, the default constant is used. It is
			// also written back to the market watch so that the picker and OK's fallback both read
			// a real color.
			if (m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor.IsEmpty)
			{
				m_BtnLblBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
				m_BtnLblBackColor.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
				LblBackcolor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
				m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
			}
			else
			{
				m_BtnLblBackColor.BackColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
				m_BtnLblBackColor.ForeColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
				LblBackcolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
			}

			// This applies the same fallback as the label back color, but for the label fore
			// color.
			if (m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor.IsEmpty)
			{
				m_BtnLblForeColor.BackColor =CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
				m_BtnLblForeColor.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
				LblForecolor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
				m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor=CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
			}
			else
			{
				m_BtnLblForeColor.BackColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
				m_BtnLblForeColor.ForeColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
				LblForecolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
			}
			// This sets the checkbox from the window's own flag. Setting it raises CheckedChanged,
			// which updates LTPChange, but LTPChange is then overwritten from m_nLTPChange further
			// down.
			if(m_objFrmMarketWatch.m_bLTPChange)
			{
				m_TPColorChnageCheckBox.Checked=true;
			}
			else
			{
				m_TPColorChnageCheckBox.Checked=false;
			}
			// From here on, each value is copied both into its property and into its swatch
			// button. Row, grid, column and symbol swatches get only BackColor.
			m_BtnUptick.BackColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
			m_BtnUptick.ForeColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
			Uptick = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
			m_BtnDownTick.BackColor =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
			m_BtnDownTick.ForeColor =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
			DownTick = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
			OddRow =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;
			m_BtnOddRow.BackColor=m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;
			EvenRow =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;
			m_BtnEvenRow.BackColor=m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;
			GridColor =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objGridColor;
			m_btnGridColor.BackColor=m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objGridColor;
			ColBackColor =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
			m_BtnColBackColor.BackColor=m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
			ColForeColor =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
			m_BtnColForeColor.BackColor=m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
			SymbolForeColor =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor;
			m_BtnSymbolColor.BackColor=m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor;
			// Symbol colors 1 to 6 and the thresholds have no swatch on this form. They are held
			// only so that they can be passed to FrmSymbolColor.
			SymbolForeColor1  =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor1;
			SymbolForeColor2 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor2;
			SymbolForeColor3 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor3;
			SymbolForeColor4 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor4;
			SymbolForeColor5 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor5;
			SymbolForeColor6 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor6;
            LTPChange = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nLTPChange;
            MaxValue1 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMax1;
            MaxValue2 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMax2;
            MaxValue3 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMax3;
            MaxValue4 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMax4;
            MaxValue5 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMax5;
            MinValue1 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMin1;
            MinValue2 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMin2;
            MinValue3 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMin3;
            MinValue4 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMin4;
            MinValue5 = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nMin5;
            // The checkbox and the GridLines field are both set. That way the field is right even
            // when Checked does not change and CheckedChanged does not fire.
            if (m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_bGridAllowed)
				m_ChkBoxShowGrid.Checked = true;
			else
				m_ChkBoxShowGrid.Checked = false;
			GridLines =m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_bGridAllowed;
			// Selects the spin-box entry whose text matches the stored spacing. For example, a
			// stored value of 3 selects "3" in the designer's list of "0" to "10".
			m_DmnUpDownES.SelectedItem = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_nExtraSpace.ToString();
			// m_ObjFont is dereferenced here without a check, so the market watch must always
			// carry a main font.
			m_BtnFont.Text = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjFont.FontFamily.Name;
			
			// When the label font is null, the button shows Tahoma and a Tahoma 12 bold font
			// (style value 1, FontStyle.Bold) is stored in the market watch. The label font picker
			// reads m_ObjLblFont.Name and would otherwise fail on null.
			if (m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblFont != null)
			{
				m_BtnLblFont.Text = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.FontFamily.Name;
			}
			else
			{
				m_BtnLblFont.Text = "Tahoma";
				this.m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
			}
			
			// The radio buttons are set after the LTP checkbox. Choosing Font fires
			// m_RadioBtnFont_CheckedChanged, which unchecks and disables that checkbox, so Font
			// mode overrides the saved LTP flag.
			if (m_objFrmMarketWatch.TickColorForBackGround)
			{
				this.m_RadioBtnCell.Checked = true;
			}
			else
			{
				this.m_RadioBtnFont.Checked = true;
			}
		}
		
		/// <summary>
		/// Seeds the font dialog with a new Font built from the market watch font's name, size and
		/// style. ButtonFont and the button caption change only on OK.
		/// </summary>
		private void m_BtnFont_Click(object sender, System.EventArgs e)
		{
			FontDialog f_objFontDialog = new FontDialog();
			f_objFontDialog.Font = new Font(m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjFont.Name.ToString(),m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjFont.Size, m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjFont.Style);
			DialogResult l_nDialogResult = f_objFontDialog.ShowDialog(this);

			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnFont.Text=f_objFontDialog.Font.Name;
				this.ButtonFont = f_objFontDialog.Font;
			}
		}

		/// <summary>
		/// The Back Color button is hidden and disabled in the designer. The back color normally
		/// changes through the Odd Row picker, which mirrors its choice here.
		/// </summary>
		private void m_BtnBackColor_Click(object sender, System.EventArgs e)
		{
			
			// The dialog starts from the market watch value, not from a color picked earlier in
			// this session. Reopening a picker therefore shows the original color.
			l_objColorDialog.Color  = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnBackColor.ForeColor = l_objColorDialog.Color;
				this.m_BtnBackColor.BackColor = l_objColorDialog.Color;
				Backcolor = l_objColorDialog.Color;
			}
		}

		private void m_BtnForeColor_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnForeColor.ForeColor = l_objColorDialog.Color;
				this.m_BtnForeColor.BackColor = l_objColorDialog.Color;
				Forecolor = l_objColorDialog.Color;
			}
		
		}

		/// <summary>
		/// On OK, this writes the chosen color into the swatch (both colors) and into Uptick.
		/// Cancel leaves both unchanged.
		/// </summary>
		private void m_BtnUptick_Click(object sender, System.EventArgs e)
		{
			
			l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				m_BtnUptick.ForeColor = l_objColorDialog.Color;
				m_BtnUptick.BackColor = l_objColorDialog.Color;
				Uptick = l_objColorDialog.Color;
			}
		}

		private void m_BtnDownTick_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnDownTick.BackColor = l_objColorDialog.Color;
				this.m_BtnDownTick.ForeColor = l_objColorDialog.Color;
				DownTick = l_objColorDialog.Color;

			}
		}

		/// <summary>
		/// Validates the swatches, fills unset values from the market watch, sets the two mode
		/// flags, and raises the event. It does not close the form, and any exception is logged
		/// while the form stays open.
		/// </summary>
		private void m_BtnOK_Click(object sender, System.EventArgs e)
		{
			
				try
				{
					// This blocks saving only when both BackColor and ForeColor of the two
					// swatches match. For example, if both swatches are red on red, the warning
					// shows and the method returns before anything else runs.
					if(m_BtnUptick.BackColor==m_BtnDownTick.BackColor && m_BtnUptick.ForeColor == m_BtnDownTick.ForeColor)
					{
						DialogResult l_nDialogResult = CTopMostMessageBox.Show("Uptick and Downtick Color is Same. Please Select Different Combination","Visual Settings",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						if(l_nDialogResult == DialogResult.OK)
							return;
						
					}
					// This applies the same check to the label back and fore color swatches, so
					// the label text would not match its background.
					if(m_BtnLblBackColor.BackColor==m_BtnLblForeColor.BackColor && m_BtnLblBackColor.ForeColor == m_BtnLblForeColor.ForeColor)
					{
						DialogResult l_nDialogResult = CTopMostMessageBox.Show("Backcolor and Forecolor is Same. Please Select Different Combination","Visual Settings",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						if(l_nDialogResult == DialogResult.OK)
							return;
					}
					// The spin box holds numeric strings from "0" to "10", so selecting "4" gives
					// ExtraSpacing 4. With no selection, the previous field value is kept.
					if(	m_DmnUpDownES.SelectedItem != null)
					{
						int nItmSpace =Convert.ToInt32(m_DmnUpDownES.SelectedItem.ToString());
						ExtraSpacing = nItmSpace;
					}
					
					// Fonts that were never picked stay null. Here they take the market watch
					// fonts, so subscribers always receive a font. The label font is non-null
					// because of Load's fallback.
					if(this.ButtonFont == null)
					{
						this.ButtonFont = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjFont; 
					}
					
					if(this.LblButtonFont == null)
					{
					
						this.LblButtonFont = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblFont; 
					}
					

					// Any color still Color.Empty takes the market watch value. After a normal
					// Load, most are already set, so these act mostly as a safety net.
					if(Forecolor.IsEmpty)
					{
						Forecolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjForeColor;
					}
					if(Backcolor.IsEmpty)
					{
						Backcolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjBackColor;
					}
					if(LblForecolor.IsEmpty)
					{
						LblForecolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
					}
					if(LblBackcolor.IsEmpty)
					{
						LblBackcolor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
					}
					
					if(Uptick.IsEmpty)
					{
						Uptick = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjUpTickColor;
					}
					if(DownTick.IsEmpty)
					{
						DownTick = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjDownTickColor;
					}
					if(EvenRow.IsEmpty)
					{
						EvenRow = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;
					}
					if(OddRow.IsEmpty)
					{
						OddRow = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;
					}

					
					// Cell selected means tick colors apply to the cell background, and Font
					// selected means they apply to the text.
					if(m_RadioBtnCell.Checked)
					{
						this.TickColorForBackGround = true;
					}
					else
					{
                        this.TickColorForBackGround = false;
					}

					if(OddRow.IsEmpty)
					{
						OddRow = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objGridColor;
					}
					if(ColBackColor.IsEmpty)
					{
						this.ColBackColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
					}
					if(ColForeColor.IsEmpty)
					{
						this.ColForeColor = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
					}
					// The checkbox is read again here, so LTPChange matches what is on screen even
					// if Load overwrote it after the checkbox was set.
					if(this.m_TPColorChnageCheckBox.Checked)
					{
						this.LTPChange=true;
					}	
					else
					{
						this.LTPChange=false;
					}
					
					// This raises the event only if someone has subscribed. Without a subscriber,
					// OK changes nothing outside this form.
					if(m_eventVisualSettingsProcess != null)
						m_eventVisualSettingsProcess();
				}
				catch(Exception l_exc)
				{
					// Logs the exception message with its inner exception appended, at level 3,
					// and swallows it.
					CErrorLog.WriteLog("frmUIBase", "m_DgvControl_MouseMove()",l_exc.Message + l_exc.InnerException, 3);
				}
		}

		/// <summary>
		/// Closes without raising the event. Picked values therefore never reach a subscriber, and
		/// only the defaults Load wrote into the market watch remain.
		/// </summary>
		private void m_BtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Keeps GridLines in step with the Show Grid checkbox, including when Load or Default sets
		/// Checked from code.
		/// </summary>
		private void m_ChkBoxShowGrid_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_ChkBoxShowGrid.Checked)
				GridLines = true;
			else
				GridLines = false;
		}

		/// <summary>
		/// KeyPreview is set in the designer, so the form receives Escape even when a child control
		/// has focus. Escape behaves like Cancel.
		/// </summary>
		private void CFrmVisualSettings_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
				this.Close();
		}

		/// <summary>
		/// Resets the controls and fields to the CUIConstants defaults without raising the event.
		/// The user still has to press OK to apply them.
		/// </summary>
		private void m_BtnDefault_Click(object sender, System.EventArgs e)
		{
			// Only BackColor is reset on these swatches, so each swatch's ForeColor keeps its
			// earlier value. OK's equality checks compare both.
			this.m_BtnForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
			Forecolor = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
			this.m_BtnBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_BackColor;
			Backcolor = CUIConstants.Terminal_MarketWatch_Default_BackColor;
            // Unchecks LTP coloring before the Cell radio is selected below, which re-enables the
            // checkbox if Font had been chosen.
            m_TPColorChnageCheckBox.Checked = false;
			this.m_BtnLblForeColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
			LblForecolor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
			this.m_BtnLblBackColor.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
			LblBackcolor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
			m_BtnLblFont.Text = "Tahoma";
			// The label default is Tahoma 12 with style value 1 (FontStyle.Bold). The main font
			// default a few lines below is Tahoma 8.25 with style 0 (FontStyle.Regular).
			LblButtonFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
			this.m_BtnUptick.BackColor = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
			Uptick = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
			this.m_BtnDownTick.BackColor = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
			DownTick = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
			m_BtnFont.Text = "Tahoma";
			ButtonFont = new Font("Tahoma", Convert.ToSingle("8.25"), (FontStyle)Convert.ToInt32("0"));
			this.m_ChkBoxShowGrid.Checked = false ;
			GridLines = false;
			// Sets SelectedItem so OK reads "1". The field is also set directly on the next line
			// so ExtraSpacing is 1 even if OK finds no selected item.
			this.m_DmnUpDownES.SelectedItem = "1";
			
			this.m_nExtraSpacing = Convert.ToInt32("1");
			this.m_BtnEvenRow.BackColor= CUIConstants.Terminal_MarketWatch_Default_EvenRowColor;
			EvenRow=CUIConstants.Terminal_MarketWatch_Default_EvenRowColor;
			this.m_BtnOddRow.BackColor=CUIConstants.Terminal_MarketWatch_Default_OddRowColor;
            OddRow=CUIConstants.Terminal_MarketWatch_Default_OddRowColor;
            
            this.m_BtnColBackColor.BackColor=CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
			ColBackColor=CUIConstants.Terminal_MarketWatch_Default_Column_BackColor;
            this.m_BtnColForeColor.BackColor=CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
			ColForeColor=CUIConstants.Terminal_MarketWatch_Default_Column_ForeColor;
            // The symbol color defaults to the general fore color constant. Symbol colors 1 to 6
            // and the thresholds are not reset.
            this.m_BtnSymbolColor.BackColor=CUIConstants.Terminal_MarketWatch_Default_ForeColor;
			SymbolForeColor=CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            // Selecting Cell unchecks Font, whose handler re-enables the LTP checkbox.
            m_RadioBtnCell.Checked = true;
			
			this.m_btnGridColor.BackColor=CUIConstants.Terminal_frmUIBase_GridColor;
			GridColor=CUIConstants.Terminal_frmUIBase_GridColor;
		}

		private void m_DmnUpDownES_SelectedItemChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Seeds the dialog from the market watch label back color, which Load guarantees is not
		/// empty.
		/// </summary>
		private void m_BtnLblBackColor_Click(object sender, System.EventArgs e)
		{
			
			l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblBackColor;
			DialogResult l_nDialogResult = l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnLblBackColor.ForeColor = l_objColorDialog.Color;
				this.m_BtnLblBackColor.BackColor = l_objColorDialog.Color;
				LblBackcolor= l_objColorDialog.Color;
			}
		}

		private void m_BtnLblForeColor_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblForeColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnLblForeColor.ForeColor = l_objColorDialog.Color;
				this.m_BtnLblForeColor.BackColor = l_objColorDialog.Color;
				LblForecolor = l_objColorDialog.Color;
			}
		}

		/// <summary>
		/// Reads m_ObjLblFont without a null check. This relies on Load having stored a Tahoma
		/// fallback when the market watch had no label font.
		/// </summary>
		private void m_BtnLblFont_Click(object sender, System.EventArgs e)
		{
			FontDialog f_objFontDialog = new FontDialog();
			f_objFontDialog.Font = new Font(m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.Name.ToString(),m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.Size, m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_ObjLblFont.Style);
			DialogResult l_nDialogResult = f_objFontDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnLblFont.Text=f_objFontDialog.Font.Name;
				LblButtonFont = f_objFontDialog.Font;
			}
		}

		/// <summary>
		/// On OK, this sets the even-row swatch and EvenRow. The row colors are the only row
		/// settings this form edits.
		/// </summary>
		private void m_BtnEvenRow_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objEvenRowColor;
			DialogResult l_nDialogResult = l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnEvenRow.ForeColor = l_objColorDialog.Color;
				this.m_BtnEvenRow.BackColor = l_objColorDialog.Color;
				EvenRow = l_objColorDialog.Color;
			}
		}

		/// <summary>
		/// The odd-row choice is copied into the hidden back color swatch and Backcolor as well, so
		/// the grid back color always follows the odd-row color when picked here.
		/// </summary>
		private void m_BtnOddRow_Click(object sender, System.EventArgs e)
		{
			l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objOddRowColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnOddRow.ForeColor = l_objColorDialog.Color;
				this.m_BtnOddRow.BackColor = l_objColorDialog.Color;
				OddRow = l_objColorDialog.Color;
				this.m_BtnBackColor.ForeColor = l_objColorDialog.Color;
				this.m_BtnBackColor.BackColor = l_objColorDialog.Color;
				Backcolor = l_objColorDialog.Color;

			}
		}
		/// <summary>
		/// The grid color is edited separately from whether grid lines are shown, which is the Show
		/// Grid checkbox.
		/// </summary>
		private void m_btnGridColor_Click(object sender, EventArgs e)
		{
			l_objColorDialog.Color  = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objGridColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_btnGridColor.ForeColor = l_objColorDialog.Color;
				this.m_btnGridColor.BackColor = l_objColorDialog.Color;
				GridColor = l_objColorDialog.Color;
			}
		
		}

		/// <summary>
		/// Column header back color. It is seeded from the market watch and stored in ColBackColor
		/// on OK.
		/// </summary>
		private void m_BtnColBackColor_Click(object sender, EventArgs e)
		{
			
			l_objColorDialog.Color  = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnBackColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnColBackColor.ForeColor = l_objColorDialog.Color;
				this.m_BtnColBackColor.BackColor = l_objColorDialog.Color;
				ColBackColor = l_objColorDialog.Color;
			}
		
		}

		/// <summary>
		/// Column header fore color. It is seeded from the market watch and stored in ColForeColor
		/// on OK.
		/// </summary>
		private void m_BtnColForeColor_Click(object sender, EventArgs e)
		{
			
			l_objColorDialog.Color  = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objColumnForeColor;
			DialogResult l_nDialogResult= l_objColorDialog.ShowDialog(this);
			if(l_nDialogResult ==DialogResult.OK)
			{
				this.m_BtnColForeColor.ForeColor = l_objColorDialog.Color;
				this.m_BtnColForeColor.BackColor = l_objColorDialog.Color;
				ColForeColor = l_objColorDialog.Color;
			}
		
		}

        /// <summary>
        /// The single symbol fore color set from this form. It is separate from the six colors
        /// managed by FrmSymbolColor.
        /// </summary>
        private void m_BtnSymbolColor_Click(object sender, EventArgs e)
        {

            l_objColorDialog.Color = m_objFrmMarketWatch.m_stLocalMarketWatchProperties.m_objSymbolForeColor;
            DialogResult l_nDialogResult = l_objColorDialog.ShowDialog(this);
            if (l_nDialogResult == DialogResult.OK)
            {
                this.m_BtnSymbolColor.ForeColor = l_objColorDialog.Color;
                this.m_BtnSymbolColor.BackColor = l_objColorDialog.Color;
                SymbolForeColor = l_objColorDialog.Color;
            }

        }

        /// <summary>
        /// Copies the current thresholds and six colors into a new FrmSymbolColor, subscribes
        /// SetSymbolColors to its settings event, and shows it modally. Values change only if that
        /// dialog raises the event before it is disposed.
        /// </summary>
        private void m_BtnSymbolSetting_Click(object sender, EventArgs e)
        {
            m_frmColor = new FrmSymbolColor();
            this.m_frmColor.m_nMax1 = this.MaxValue1;
            this.m_frmColor.m_nMax2 = this.MaxValue2;
            this.m_frmColor.m_nMax3 = this.MaxValue3;
            this.m_frmColor.m_nMax4 = this.MaxValue4;
            this.m_frmColor.m_nMax5 = this.MaxValue5;
            this.m_frmColor.m_nMin1 = this.MinValue1;
            this.m_frmColor.m_nMin2 = this.MinValue2;
            this.m_frmColor.m_nMin3 = this.MinValue3;
            this.m_frmColor.m_nMin4 = this.MinValue4;
            this.m_frmColor.m_nMin5 = this.MinValue5;
            this.m_frmColor.FontColor1 = this.SymbolForeColor1;
            this.m_frmColor.FontColor2 = this.SymbolForeColor2;
            this.m_frmColor.FontColor3 = this.SymbolForeColor3;
            this.m_frmColor.FontColor4 = this.SymbolForeColor4;
            this.m_frmColor.FontColor5 = this.SymbolForeColor5;
            this.m_frmColor.FontColor6 = this.SymbolForeColor6;
            this.m_frmColor.m_eventSymbolSettings += new FrmSymbolColor.m_objFrmSymbolSettings(this.SetSymbolColors);
            this.m_frmColor.ShowDialog(this);
            this.m_frmColor.Dispose();
        }
        /// <summary>
        /// Callback from FrmSymbolColor that copies its six colors and five max/min pairs back into
        /// this form. It must stay public and match FrmSymbolColor.m_objFrmSymbolSettings.
        /// </summary>
        public void SetSymbolColors(FrmSymbolColor f_objsymbolColor)
        {
            this.SymbolForeColor1 = f_objsymbolColor.FontColor1;
            this.SymbolForeColor2 = f_objsymbolColor.FontColor2;
            this.SymbolForeColor3 = f_objsymbolColor.FontColor3;
            this.SymbolForeColor4 = f_objsymbolColor.FontColor4;
            this.SymbolForeColor5 = f_objsymbolColor.FontColor5;
            this.SymbolForeColor6 = f_objsymbolColor.FontColor6;
            this.MaxValue1 = f_objsymbolColor.m_nMax1;
            this.MaxValue2 = f_objsymbolColor.m_nMax2;
            this.MaxValue3 = f_objsymbolColor.m_nMax3;
            this.MaxValue4 = f_objsymbolColor.m_nMax4;
            this.MaxValue5 = f_objsymbolColor.m_nMax5;
            this.MinValue1 = f_objsymbolColor.m_nMin1;
            this.MinValue2 = f_objsymbolColor.m_nMin2;
            this.MinValue3 = f_objsymbolColor.m_nMin3;
            this.MinValue4 = f_objsymbolColor.m_nMin4;
            this.MinValue5 = f_objsymbolColor.m_nMin5;
        }
        /// <summary>
        /// Keeps LTPChange in step with the checkbox. Load and the Font radio handler also set the
        /// checkbox from code, which fires this as well.
        /// </summary>
        private void m_TPColorChnageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_TPColorChnageCheckBox.Checked)
            {
                this.LTPChange = true;
            }
            else
            {
                this.LTPChange = false;
            }
        }

        /// <summary>
        /// In Font mode the LTP checkbox is forced off and disabled, and LTPChange is cleared.
        /// Switching back to Cell only re-enables the checkbox and leaves it unchecked.
        /// </summary>
        private void m_RadioBtnFont_CheckedChanged(object sender, EventArgs e)
        {
            if(m_RadioBtnFont.Checked==true)
            {
                m_TPColorChnageCheckBox.Checked=false;
                this.m_TPColorChnageCheckBox.Enabled = false;
                this.LTPChange = false;
            }
            else
            this.m_TPColorChnageCheckBox.Enabled = true;
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a disposing call releases the designer container, which owns the tool tip. The
			// base form then disposes its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmVisualSettings));
			this.m_GroupBoxFont = new System.Windows.Forms.GroupBox();
			this.m_BtnFont = new FennoRel.CTickerPlantButton();
			this.m_LabelFont = new System.Windows.Forms.Label();
			this.m_GroupBoxColors = new System.Windows.Forms.GroupBox();
            this.m_TPColorChnageCheckBox = new System.Windows.Forms.CheckBox();
            this.m_BtnSymbolSetting = new FennoRel.CTickerPlantButton();
            this.m_BtnSymbolColor = new FennoRel.CTickerPlantButton();
            this.m_LabelSymbolColor = new System.Windows.Forms.Label();
            this.m_LabelGridColor = new System.Windows.Forms.Label();
            this.m_btnGridColor = new FennoRel.CTickerPlantButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_RadioBtnFont = new System.Windows.Forms.RadioButton();
            this.m_RadioBtnCell = new System.Windows.Forms.RadioButton();
			this.m_BtnOddRow = new FennoRel.CTickerPlantButton();
			this.m_BtnDownTick = new FennoRel.CTickerPlantButton();
			this.m_BtnForeColor = new FennoRel.CTickerPlantButton();
			this.m_BtnHighlightBar = new FennoRel.CTickerPlantButton();
			this.m_BtnBounceBar = new FennoRel.CTickerPlantButton();
			this.m_BtnEvenRow = new FennoRel.CTickerPlantButton();
			this.m_BtnUptick = new FennoRel.CTickerPlantButton();
			this.m_BtnBackColor = new FennoRel.CTickerPlantButton();
			this.m_LabelOddRow = new System.Windows.Forms.Label();
			this.m_LabelDownTick = new System.Windows.Forms.Label();
			this.m_LabelForeColor = new System.Windows.Forms.Label();
			this.m_LabelHighlightBar = new System.Windows.Forms.Label();
			this.m_LabelBounceBar = new System.Windows.Forms.Label();
			this.m_LabelEvenRow = new System.Windows.Forms.Label();
			this.m_LabelUptick = new System.Windows.Forms.Label();
			this.m_LabelBackColor = new System.Windows.Forms.Label();
			this.m_GroupBoxMisc = new System.Windows.Forms.GroupBox();
			this.m_LblExtraSpacing = new System.Windows.Forms.Label();
			this.m_DmnUpDownES = new FennoRel.CTickerPlantDomainUpDown();
			this.m_ChkBoxAllowSort = new FennoRel.CTickerPlantCheckBox();
			this.m_ChkBoxShowGrid = new FennoRel.CTickerPlantCheckBox();
			this.m_ToolTipVisualSettings = new System.Windows.Forms.ToolTip(this.components);
			this.m_BtnCancel = new FennoRel.CTickerPlantButton();
			this.m_BtnOK = new FennoRel.CTickerPlantButton();
			this.m_BtnDefault = new FennoRel.CTickerPlantButton();
			this.m_BtnColForeColor = new FennoRel.CTickerPlantButton();
			this.m_BtnColBackColor = new FennoRel.CTickerPlantButton();
			this.m_GrpBoxLabelSettings = new System.Windows.Forms.GroupBox();
			this.m_BtnLblForeColor = new FennoRel.CTickerPlantButton();
			this.m_BtnLblBackColor = new FennoRel.CTickerPlantButton();
			this.m_LabelForeColorLblSettings = new System.Windows.Forms.Label();
			this.m_LabelBackColorLblSettings = new System.Windows.Forms.Label();
			this.m_BtnLblFont = new FennoRel.CTickerPlantButton();
			this.m_LabelFontLabelSettings = new System.Windows.Forms.Label();
			this.m_ChkBoxSetAsDefault = new FennoRel.CTickerPlantCheckBox();
			this.m_GrpBoxColumnHeader = new System.Windows.Forms.GroupBox();
			this.m_LabelColForeColor = new System.Windows.Forms.Label();
			this.m_LabelColBackColor = new System.Windows.Forms.Label();
			this.m_GroupBoxFont.SuspendLayout();
			this.m_GroupBoxColors.SuspendLayout();
			this.m_GroupBoxMisc.SuspendLayout();
			this.m_GrpBoxLabelSettings.SuspendLayout();
			this.m_GrpBoxColumnHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_GroupBoxFont
			// 
			this.m_GroupBoxFont.Controls.Add(this.m_BtnFont);
			this.m_GroupBoxFont.Controls.Add(this.m_LabelFont);
			this.m_GroupBoxFont.Location = new System.Drawing.Point(1, -1);
			this.m_GroupBoxFont.Name = "m_GroupBoxFont";
			this.m_GroupBoxFont.Size = new System.Drawing.Size(270, 44);
			this.m_GroupBoxFont.TabIndex = 0;
			this.m_GroupBoxFont.TabStop = false;
			this.m_GroupBoxFont.Text = " Font ";
			// 
			// m_BtnFont
			// 
			this.m_BtnFont.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnFont.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnFont.Location = new System.Drawing.Point(55, 12);
			this.m_BtnFont.Name = "m_BtnFont";
			this.m_BtnFont.Size = new System.Drawing.Size(206, 25);
			this.m_BtnFont.TabIndex = 1;
			this.m_BtnFont.UseVisualStyleBackColor = true;
			this.m_BtnFont.Click += new System.EventHandler(this.m_BtnFont_Click);
			// 
			// m_LabelFont
			// 
			this.m_LabelFont.AutoSize = true;
			this.m_LabelFont.Location = new System.Drawing.Point(8, 18);
			this.m_LabelFont.Name = "m_LabelFont";
			this.m_LabelFont.Size = new System.Drawing.Size(34, 13);
			this.m_LabelFont.TabIndex = 0;
			this.m_LabelFont.Text = "Font :";
			// 
			// m_GroupBoxColors
			// 
			this.m_GroupBoxColors.Controls.Add(this.m_TPColorChnageCheckBox);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnSymbolSetting);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnSymbolColor);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelSymbolColor);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelGridColor);
			this.m_GroupBoxColors.Controls.Add(this.m_btnGridColor);
			this.m_GroupBoxColors.Controls.Add(this.label1);
			this.m_GroupBoxColors.Controls.Add(this.m_RadioBtnFont);
			this.m_GroupBoxColors.Controls.Add(this.m_RadioBtnCell);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnOddRow);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnDownTick);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnForeColor);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnHighlightBar);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnBounceBar);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnEvenRow);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnUptick);
			this.m_GroupBoxColors.Controls.Add(this.m_BtnBackColor);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelOddRow);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelDownTick);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelForeColor);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelHighlightBar);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelBounceBar);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelEvenRow);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelUptick);
			this.m_GroupBoxColors.Controls.Add(this.m_LabelBackColor);
			this.m_GroupBoxColors.Location = new System.Drawing.Point(1, 43);
			this.m_GroupBoxColors.Name = "m_GroupBoxColors";
			this.m_GroupBoxColors.Size = new System.Drawing.Size(270, 170);
			this.m_GroupBoxColors.TabIndex = 1;
			this.m_GroupBoxColors.TabStop = false;
			this.m_GroupBoxColors.Text = " Colors ";
			// 
			// m_TPColorChnageCheckBox
			// 
			this.m_TPColorChnageCheckBox.AutoSize = true;
			this.m_TPColorChnageCheckBox.Location = new System.Drawing.Point(11, 150);
			this.m_TPColorChnageCheckBox.Name = "m_TPColorChnageCheckBox";
			this.m_TPColorChnageCheckBox.Size = new System.Drawing.Size(151, 17);
			this.m_TPColorChnageCheckBox.TabIndex = 33;
			this.m_TPColorChnageCheckBox.Text = " LTP Color on Net Change";
			this.m_TPColorChnageCheckBox.UseVisualStyleBackColor = true;
			this.m_TPColorChnageCheckBox.CheckedChanged += new System.EventHandler(this.m_TPColorChnageCheckBox_CheckedChanged);
			// 
			// m_BtnSymbolSetting
			// 
			this.m_BtnSymbolSetting.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnSymbolSetting.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnSymbolSetting.Location = new System.Drawing.Point(138, 101);
			this.m_BtnSymbolSetting.Name = "m_BtnSymbolSetting";
			this.m_BtnSymbolSetting.Size = new System.Drawing.Size(124, 25);
			this.m_BtnSymbolSetting.TabIndex = 13;
			this.m_BtnSymbolSetting.Text = "&Symbol Color";
			this.m_BtnSymbolSetting.UseVisualStyleBackColor = true;
			this.m_BtnSymbolSetting.Click += new System.EventHandler(this.m_BtnSymbolSetting_Click);
			// 
			// m_BtnSymbolColor
			// 
			this.m_BtnSymbolColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnSymbolColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnSymbolColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnSymbolColor.Location = new System.Drawing.Point(78, 102);
			this.m_BtnSymbolColor.Name = "m_BtnSymbolColor";
			this.m_BtnSymbolColor.Size = new System.Drawing.Size(51, 25);
			this.m_BtnSymbolColor.TabIndex = 32;
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnSymbolColor, "Click here to change the Symbol/Desc. Color");
			this.m_BtnSymbolColor.UseVisualStyleBackColor = false;
			this.m_BtnSymbolColor.Click += new System.EventHandler(this.m_BtnSymbolColor_Click);
			// 
			// m_LabelSymbolColor
			// 
			this.m_LabelSymbolColor.Location = new System.Drawing.Point(10, 101);
			this.m_LabelSymbolColor.Name = "m_LabelSymbolColor";
			this.m_LabelSymbolColor.Size = new System.Drawing.Size(69, 28);
			this.m_LabelSymbolColor.TabIndex = 31;
			this.m_LabelSymbolColor.Text = "Symbol ForeColor:";
			// 
			// m_LabelGridColor
			// 
			this.m_LabelGridColor.AutoSize = true;
			this.m_LabelGridColor.Location = new System.Drawing.Point(10, 21);
			this.m_LabelGridColor.Name = "m_LabelGridColor";
			this.m_LabelGridColor.Size = new System.Drawing.Size(56, 13);
			this.m_LabelGridColor.TabIndex = 30;
			this.m_LabelGridColor.Text = "Grid Color:";
			// 
			// m_btnGridColor
			// 
			this.m_btnGridColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_btnGridColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_btnGridColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.m_btnGridColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnGridColor.Location = new System.Drawing.Point(78, 13);
			this.m_btnGridColor.Name = "m_btnGridColor";
			this.m_btnGridColor.Size = new System.Drawing.Size(51, 25);
			this.m_btnGridColor.TabIndex = 29;
			this.m_btnGridColor.UseVisualStyleBackColor = false;
			this.m_btnGridColor.Click += new System.EventHandler(this.m_btnGridColor_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 133);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(84, 13);
			this.label1.TabIndex = 28;
			this.label1.Text = "Tick Colors on : ";
			// 
			// m_RadioBtnFont
			// 
			this.m_RadioBtnFont.AutoSize = true;
			this.m_RadioBtnFont.Location = new System.Drawing.Point(210, 130);
			this.m_RadioBtnFont.Name = "m_RadioBtnFont";
			this.m_RadioBtnFont.Size = new System.Drawing.Size(46, 17);
			this.m_RadioBtnFont.TabIndex = 27;
			this.m_RadioBtnFont.TabStop = true;
			this.m_RadioBtnFont.Text = "Font";
			this.m_RadioBtnFont.UseVisualStyleBackColor = true;
			this.m_RadioBtnFont.CheckedChanged += new System.EventHandler(this.m_RadioBtnFont_CheckedChanged);
			// 
			// m_RadioBtnCell
			// 
			this.m_RadioBtnCell.AutoSize = true;
			this.m_RadioBtnCell.Location = new System.Drawing.Point(138, 131);
			this.m_RadioBtnCell.Name = "m_RadioBtnCell";
			this.m_RadioBtnCell.Size = new System.Drawing.Size(42, 17);
			this.m_RadioBtnCell.TabIndex = 26;
			this.m_RadioBtnCell.TabStop = true;
			this.m_RadioBtnCell.Text = "Cell";
			this.m_RadioBtnCell.UseVisualStyleBackColor = true;
			// 
			// m_BtnOddRow
			// 
			this.m_BtnOddRow.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnOddRow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnOddRow.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnOddRow.Location = new System.Drawing.Point(210, 71);
			this.m_BtnOddRow.Name = "m_BtnOddRow";
			this.m_BtnOddRow.Size = new System.Drawing.Size(51, 25);
			this.m_BtnOddRow.TabIndex = 25;
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnOddRow, "Click here to change the Odd Row Color");
			this.m_BtnOddRow.UseVisualStyleBackColor = false;
			this.m_BtnOddRow.Click += new System.EventHandler(this.m_BtnOddRow_Click);
			// 
			// m_BtnDownTick
			// 
			this.m_BtnDownTick.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnDownTick.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnDownTick.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnDownTick.Location = new System.Drawing.Point(210, 41);
			this.m_BtnDownTick.Name = "m_BtnDownTick";
			this.m_BtnDownTick.Size = new System.Drawing.Size(51, 25);
			this.m_BtnDownTick.TabIndex = 24;
			this.m_BtnDownTick.UseVisualStyleBackColor = false;
			this.m_BtnDownTick.Click += new System.EventHandler(this.m_BtnDownTick_Click);
			// 
			// m_BtnForeColor
			// 
			this.m_BtnForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnForeColor.Location = new System.Drawing.Point(210, 11);
			this.m_BtnForeColor.Name = "m_BtnForeColor";
			this.m_BtnForeColor.Size = new System.Drawing.Size(51, 25);
			this.m_BtnForeColor.TabIndex = 23;
			this.m_BtnForeColor.UseVisualStyleBackColor = false;
			this.m_BtnForeColor.Click += new System.EventHandler(this.m_BtnForeColor_Click);
			// 
			// m_BtnHighlightBar
			// 
			this.m_BtnHighlightBar.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnHighlightBar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnHighlightBar.Enabled = false;
			this.m_BtnHighlightBar.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnHighlightBar.Location = new System.Drawing.Point(210, 174);
			this.m_BtnHighlightBar.Name = "m_BtnHighlightBar";
			this.m_BtnHighlightBar.Size = new System.Drawing.Size(51, 25);
			this.m_BtnHighlightBar.TabIndex = 22;
			this.m_BtnHighlightBar.UseVisualStyleBackColor = false;
			// 
			// m_BtnBounceBar
			// 
			this.m_BtnBounceBar.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnBounceBar.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnBounceBar.Enabled = false;
			this.m_BtnBounceBar.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnBounceBar.Location = new System.Drawing.Point(78, 172);
			this.m_BtnBounceBar.Name = "m_BtnBounceBar";
			this.m_BtnBounceBar.Size = new System.Drawing.Size(51, 25);
			this.m_BtnBounceBar.TabIndex = 21;
			this.m_BtnBounceBar.UseVisualStyleBackColor = false;
			// 
			// m_BtnEvenRow
			// 
			this.m_BtnEvenRow.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnEvenRow.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnEvenRow.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnEvenRow.Location = new System.Drawing.Point(78, 71);
			this.m_BtnEvenRow.Name = "m_BtnEvenRow";
			this.m_BtnEvenRow.Size = new System.Drawing.Size(51, 25);
			this.m_BtnEvenRow.TabIndex = 20;
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnEvenRow, "Click here to change the Even Row Color");
			this.m_BtnEvenRow.UseVisualStyleBackColor = false;
			this.m_BtnEvenRow.Click += new System.EventHandler(this.m_BtnEvenRow_Click);
			// 
			// m_BtnUptick
			// 
			this.m_BtnUptick.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnUptick.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnUptick.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnUptick.Location = new System.Drawing.Point(78, 41);
			this.m_BtnUptick.Name = "m_BtnUptick";
			this.m_BtnUptick.Size = new System.Drawing.Size(51, 25);
			this.m_BtnUptick.TabIndex = 19;
			this.m_BtnUptick.UseVisualStyleBackColor = false;
			this.m_BtnUptick.Click += new System.EventHandler(this.m_BtnUptick_Click);
			// 
			// m_BtnBackColor
			// 
			this.m_BtnBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnBackColor.Enabled = false;
			this.m_BtnBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.m_BtnBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnBackColor.Location = new System.Drawing.Point(78, 13);
			this.m_BtnBackColor.Name = "m_BtnBackColor";
			this.m_BtnBackColor.Size = new System.Drawing.Size(51, 25);
			this.m_BtnBackColor.TabIndex = 18;
			this.m_BtnBackColor.UseVisualStyleBackColor = false;
			this.m_BtnBackColor.Visible = false;
			this.m_BtnBackColor.Click += new System.EventHandler(this.m_BtnBackColor_Click);
			// 
			// m_LabelOddRow
			// 
			this.m_LabelOddRow.AutoSize = true;
			this.m_LabelOddRow.Location = new System.Drawing.Point(135, 77);
			this.m_LabelOddRow.Name = "m_LabelOddRow";
			this.m_LabelOddRow.Size = new System.Drawing.Size(58, 13);
			this.m_LabelOddRow.TabIndex = 12;
			this.m_LabelOddRow.Text = "Odd Row :";
			// 
			// m_LabelDownTick
			// 
			this.m_LabelDownTick.AutoSize = true;
			this.m_LabelDownTick.Location = new System.Drawing.Point(135, 48);
			this.m_LabelDownTick.Name = "m_LabelDownTick";
			this.m_LabelDownTick.Size = new System.Drawing.Size(65, 13);
			this.m_LabelDownTick.TabIndex = 11;
			this.m_LabelDownTick.Text = "Down Tick :";
			// 
			// m_LabelForeColor
			// 
			this.m_LabelForeColor.AutoSize = true;
			this.m_LabelForeColor.Location = new System.Drawing.Point(135, 21);
			this.m_LabelForeColor.Name = "m_LabelForeColor";
			this.m_LabelForeColor.Size = new System.Drawing.Size(61, 13);
			this.m_LabelForeColor.TabIndex = 10;
			this.m_LabelForeColor.Text = "Fore Color :";
			// 
			// m_LabelHighlightBar
			// 
			this.m_LabelHighlightBar.AutoSize = true;
			this.m_LabelHighlightBar.Location = new System.Drawing.Point(135, 174);
			this.m_LabelHighlightBar.Name = "m_LabelHighlightBar";
			this.m_LabelHighlightBar.Size = new System.Drawing.Size(73, 13);
			this.m_LabelHighlightBar.TabIndex = 4;
			this.m_LabelHighlightBar.Text = "Highlight Bar :";
			// 
			// m_LabelBounceBar
			// 
			this.m_LabelBounceBar.AutoSize = true;
			this.m_LabelBounceBar.Location = new System.Drawing.Point(8, 174);
			this.m_LabelBounceBar.Name = "m_LabelBounceBar";
			this.m_LabelBounceBar.Size = new System.Drawing.Size(69, 13);
			this.m_LabelBounceBar.TabIndex = 3;
			this.m_LabelBounceBar.Text = "Bounce Bar :";
			// 
			// m_LabelEvenRow
			// 
			this.m_LabelEvenRow.AutoSize = true;
			this.m_LabelEvenRow.Location = new System.Drawing.Point(10, 77);
			this.m_LabelEvenRow.Name = "m_LabelEvenRow";
			this.m_LabelEvenRow.Size = new System.Drawing.Size(63, 13);
			this.m_LabelEvenRow.TabIndex = 2;
			this.m_LabelEvenRow.Text = "Even Row :";
			// 
			// m_LabelUptick
			// 
			this.m_LabelUptick.AutoSize = true;
			this.m_LabelUptick.Location = new System.Drawing.Point(10, 48);
			this.m_LabelUptick.Name = "m_LabelUptick";
			this.m_LabelUptick.Size = new System.Drawing.Size(51, 13);
			this.m_LabelUptick.TabIndex = 1;
			this.m_LabelUptick.Text = "Up Tick :";
			// 
			// m_LabelBackColor
			// 
			this.m_LabelBackColor.AutoSize = true;
			this.m_LabelBackColor.Location = new System.Drawing.Point(8, 21);
			this.m_LabelBackColor.Name = "m_LabelBackColor";
			this.m_LabelBackColor.Size = new System.Drawing.Size(59, 13);
			this.m_LabelBackColor.TabIndex = 0;
			this.m_LabelBackColor.Text = "BackColor:";
			this.m_LabelBackColor.Visible = false;
			// 
			// m_GroupBoxMisc
			// 
			this.m_GroupBoxMisc.Controls.Add(this.m_LblExtraSpacing);
			this.m_GroupBoxMisc.Controls.Add(this.m_DmnUpDownES);
			this.m_GroupBoxMisc.Controls.Add(this.m_ChkBoxAllowSort);
			this.m_GroupBoxMisc.Controls.Add(this.m_ChkBoxShowGrid);
			this.m_GroupBoxMisc.Location = new System.Drawing.Point(1, 269);
			this.m_GroupBoxMisc.Name = "m_GroupBoxMisc";
			this.m_GroupBoxMisc.Size = new System.Drawing.Size(270, 38);
			this.m_GroupBoxMisc.TabIndex = 2;
			this.m_GroupBoxMisc.TabStop = false;
			this.m_GroupBoxMisc.Text = " Misc  ";
			// 
			// m_LblExtraSpacing
			// 
			this.m_LblExtraSpacing.AutoSize = true;
			this.m_LblExtraSpacing.Location = new System.Drawing.Point(135, 17);
			this.m_LblExtraSpacing.Name = "m_LblExtraSpacing";
			this.m_LblExtraSpacing.Size = new System.Drawing.Size(79, 13);
			this.m_LblExtraSpacing.TabIndex = 11;
			this.m_LblExtraSpacing.Text = "Extra Spacing :";
			// 
			// m_DmnUpDownES
			// 
			this.m_DmnUpDownES.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_DmnUpDownES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.m_DmnUpDownES.ForeColor = System.Drawing.SystemColors.WindowText;
			this.m_DmnUpDownES.Items.Add("10");
			this.m_DmnUpDownES.Items.Add("9");
			this.m_DmnUpDownES.Items.Add("8");
			this.m_DmnUpDownES.Items.Add("7");
			this.m_DmnUpDownES.Items.Add("6");
			this.m_DmnUpDownES.Items.Add("5");
			this.m_DmnUpDownES.Items.Add("4");
			this.m_DmnUpDownES.Items.Add("3");
			this.m_DmnUpDownES.Items.Add("2");
			this.m_DmnUpDownES.Items.Add("1");
			this.m_DmnUpDownES.Items.Add("0");
			this.m_DmnUpDownES.Location = new System.Drawing.Point(219, 12);
			this.m_DmnUpDownES.Name = "m_DmnUpDownES";
			this.m_DmnUpDownES.ReadOnly = true;
			this.m_DmnUpDownES.Size = new System.Drawing.Size(42, 20);
			this.m_DmnUpDownES.TabIndex = 10;
			this.m_DmnUpDownES.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_DmnUpDownES.SelectedItemChanged += new System.EventHandler(this.m_DmnUpDownES_SelectedItemChanged);
			// 
			// m_ChkBoxAllowSort
			// 
			this.m_ChkBoxAllowSort.AutoSize = true;
			this.m_ChkBoxAllowSort.Enabled = false;
			this.m_ChkBoxAllowSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_ChkBoxAllowSort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ChkBoxAllowSort.Location = new System.Drawing.Point(11, 65);
			this.m_ChkBoxAllowSort.Name = "m_ChkBoxAllowSort";
			this.m_ChkBoxAllowSort.Size = new System.Drawing.Size(70, 17);
			this.m_ChkBoxAllowSort.TabIndex = 8;
			this.m_ChkBoxAllowSort.Text = "Allow Sort";
			this.m_ChkBoxAllowSort.UseVisualStyleBackColor = true;
			// 
			// m_ChkBoxShowGrid
			// 
			this.m_ChkBoxShowGrid.AutoSize = true;
			this.m_ChkBoxShowGrid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_ChkBoxShowGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ChkBoxShowGrid.Location = new System.Drawing.Point(11, 15);
			this.m_ChkBoxShowGrid.Name = "m_ChkBoxShowGrid";
			this.m_ChkBoxShowGrid.Size = new System.Drawing.Size(72, 17);
			this.m_ChkBoxShowGrid.TabIndex = 6;
			this.m_ChkBoxShowGrid.Text = "Show Grid";
			this.m_ChkBoxShowGrid.UseVisualStyleBackColor = true;
			this.m_ChkBoxShowGrid.CheckedChanged += new System.EventHandler(this.m_ChkBoxShowGrid_CheckedChanged);
			// 
			// m_BtnCancel
			// 
			this.m_BtnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnCancel.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnCancel.Location = new System.Drawing.Point(195, 414);
			this.m_BtnCancel.Name = "m_BtnCancel";
			this.m_BtnCancel.Size = new System.Drawing.Size(67, 25);
			this.m_BtnCancel.TabIndex = 10;
			this.m_BtnCancel.Text = "&Cancel";
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnCancel, "Cancel");
			this.m_BtnCancel.UseVisualStyleBackColor = true;
			this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
			// 
			// m_BtnOK
			// 
			this.m_BtnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnOK.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnOK.Location = new System.Drawing.Point(105, 414);
			this.m_BtnOK.Name = "m_BtnOK";
			this.m_BtnOK.Size = new System.Drawing.Size(67, 25);
			this.m_BtnOK.TabIndex = 9;
			this.m_BtnOK.Text = "&OK";
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnOK, "OK");
			this.m_BtnOK.UseVisualStyleBackColor = true;
			this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
			// 
			// m_BtnDefault
			// 
			this.m_BtnDefault.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnDefault.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnDefault.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnDefault.Location = new System.Drawing.Point(17, 414);
			this.m_BtnDefault.Name = "m_BtnDefault";
			this.m_BtnDefault.Size = new System.Drawing.Size(67, 25);
			this.m_BtnDefault.TabIndex = 8;
			this.m_BtnDefault.Text = "&Default";
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnDefault, "Default");
			this.m_BtnDefault.UseVisualStyleBackColor = false;
			this.m_BtnDefault.Click += new System.EventHandler(this.m_BtnDefault_Click);
			// 
			// m_BtnColForeColor
			// 
			this.m_BtnColForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnColForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnColForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnColForeColor.Location = new System.Drawing.Point(210, 15);
			this.m_BtnColForeColor.Name = "m_BtnColForeColor";
			this.m_BtnColForeColor.Size = new System.Drawing.Size(51, 25);
			this.m_BtnColForeColor.TabIndex = 38;
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnColForeColor, "Click here to change the Odd Row Color");
			this.m_BtnColForeColor.UseVisualStyleBackColor = false;
			this.m_BtnColForeColor.Click += new System.EventHandler(this.m_BtnColForeColor_Click);
			// 
			// m_BtnColBackColor
			// 
			this.m_BtnColBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnColBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnColBackColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnColBackColor.Location = new System.Drawing.Point(78, 15);
			this.m_BtnColBackColor.Name = "m_BtnColBackColor";
			this.m_BtnColBackColor.Size = new System.Drawing.Size(51, 25);
			this.m_BtnColBackColor.TabIndex = 37;
			this.m_ToolTipVisualSettings.SetToolTip(this.m_BtnColBackColor, "Click here to change the Even Row Color");
			this.m_BtnColBackColor.UseVisualStyleBackColor = false;
			this.m_BtnColBackColor.Click += new System.EventHandler(this.m_BtnColBackColor_Click);
			// 
			// m_GrpBoxLabelSettings
			// 
			this.m_GrpBoxLabelSettings.Controls.Add(this.m_BtnLblForeColor);
			this.m_GrpBoxLabelSettings.Controls.Add(this.m_BtnLblBackColor);
			this.m_GrpBoxLabelSettings.Controls.Add(this.m_LabelForeColorLblSettings);
			this.m_GrpBoxLabelSettings.Controls.Add(this.m_LabelBackColorLblSettings);
			this.m_GrpBoxLabelSettings.Controls.Add(this.m_BtnLblFont);
			this.m_GrpBoxLabelSettings.Controls.Add(this.m_LabelFontLabelSettings);
			this.m_GrpBoxLabelSettings.Location = new System.Drawing.Point(1, 310);
			this.m_GrpBoxLabelSettings.Name = "m_GrpBoxLabelSettings";
			this.m_GrpBoxLabelSettings.Size = new System.Drawing.Size(270, 78);
			this.m_GrpBoxLabelSettings.TabIndex = 11;
			this.m_GrpBoxLabelSettings.TabStop = false;
			this.m_GrpBoxLabelSettings.Text = "Label Settings";
			// 
			// m_BtnLblForeColor
			// 
			this.m_BtnLblForeColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnLblForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnLblForeColor.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_BtnLblForeColor.Location = new System.Drawing.Point(209, 48);
			this.m_BtnLblForeColor.Name = "m_BtnLblForeColor";
			this.m_BtnLblForeColor.Size = new System.Drawing.Size(51, 25);
			this.m_BtnLblForeColor.TabIndex = 27;
			this.m_BtnLblForeColor.UseVisualStyleBackColor = false;
			this.m_BtnLblForeColor.Click += new System.EventHandler(this.m_BtnLblForeColor_Click);
			// 
			// m_BtnLblBackColor
			// 
			this.m_BtnLblBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnLblBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnLblBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.m_BtnLblBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnLblBackColor.Location = new System.Drawing.Point(78, 48);
			this.m_BtnLblBackColor.Name = "m_BtnLblBackColor";
			this.m_BtnLblBackColor.Size = new System.Drawing.Size(51, 25);
			this.m_BtnLblBackColor.TabIndex = 26;
			this.m_BtnLblBackColor.UseVisualStyleBackColor = false;
			this.m_BtnLblBackColor.Click += new System.EventHandler(this.m_BtnLblBackColor_Click);
			// 
			// m_LabelForeColorLblSettings
			// 
			this.m_LabelForeColorLblSettings.AutoSize = true;
			this.m_LabelForeColorLblSettings.Location = new System.Drawing.Point(140, 54);
			this.m_LabelForeColorLblSettings.Name = "m_LabelForeColorLblSettings";
			this.m_LabelForeColorLblSettings.Size = new System.Drawing.Size(58, 13);
			this.m_LabelForeColorLblSettings.TabIndex = 25;
			this.m_LabelForeColorLblSettings.Text = "ForeColor :";
			// 
			// m_LabelBackColorLblSettings
			// 
			this.m_LabelBackColorLblSettings.AutoSize = true;
			this.m_LabelBackColorLblSettings.Location = new System.Drawing.Point(8, 54);
			this.m_LabelBackColorLblSettings.Name = "m_LabelBackColorLblSettings";
			this.m_LabelBackColorLblSettings.Size = new System.Drawing.Size(59, 13);
			this.m_LabelBackColorLblSettings.TabIndex = 24;
			this.m_LabelBackColorLblSettings.Text = "BackColor:";
			// 
			// m_BtnLblFont
			// 
			this.m_BtnLblFont.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_BtnLblFont.Cursor = System.Windows.Forms.Cursors.Hand;
			this.m_BtnLblFont.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_BtnLblFont.Location = new System.Drawing.Point(56, 18);
			this.m_BtnLblFont.Name = "m_BtnLblFont";
			this.m_BtnLblFont.Size = new System.Drawing.Size(206, 24);
			this.m_BtnLblFont.TabIndex = 3;
			this.m_BtnLblFont.UseVisualStyleBackColor = true;
			this.m_BtnLblFont.Click += new System.EventHandler(this.m_BtnLblFont_Click);
			// 
			// m_LabelFontLabelSettings
			// 
			this.m_LabelFontLabelSettings.AutoSize = true;
			this.m_LabelFontLabelSettings.Location = new System.Drawing.Point(9, 21);
			this.m_LabelFontLabelSettings.Name = "m_LabelFontLabelSettings";
			this.m_LabelFontLabelSettings.Size = new System.Drawing.Size(34, 13);
			this.m_LabelFontLabelSettings.TabIndex = 2;
			this.m_LabelFontLabelSettings.Text = "Font :";
			// 
			// m_ChkBoxSetAsDefault
			// 
			this.m_ChkBoxSetAsDefault.AutoSize = true;
			this.m_ChkBoxSetAsDefault.Enabled = false;
			this.m_ChkBoxSetAsDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_ChkBoxSetAsDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_ChkBoxSetAsDefault.Location = new System.Drawing.Point(172, 390);
			this.m_ChkBoxSetAsDefault.Name = "m_ChkBoxSetAsDefault";
			this.m_ChkBoxSetAsDefault.Size = new System.Drawing.Size(90, 17);
			this.m_ChkBoxSetAsDefault.TabIndex = 7;
			this.m_ChkBoxSetAsDefault.Text = "Set as Default";
			this.m_ChkBoxSetAsDefault.UseVisualStyleBackColor = true;
			// 
			// m_GrpBoxColumnHeader
			// 
			this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColForeColor);
			this.m_GrpBoxColumnHeader.Controls.Add(this.m_BtnColBackColor);
			this.m_GrpBoxColumnHeader.Controls.Add(this.m_LabelColForeColor);
			this.m_GrpBoxColumnHeader.Controls.Add(this.m_LabelColBackColor);
			this.m_GrpBoxColumnHeader.Location = new System.Drawing.Point(1, 220);
			this.m_GrpBoxColumnHeader.Name = "m_GrpBoxColumnHeader";
			this.m_GrpBoxColumnHeader.Size = new System.Drawing.Size(270, 47);
			this.m_GrpBoxColumnHeader.TabIndex = 12;
			this.m_GrpBoxColumnHeader.TabStop = false;
			this.m_GrpBoxColumnHeader.Text = "ColumnHeader";
			// 
			// m_LabelColForeColor
			// 
			this.m_LabelColForeColor.AutoSize = true;
			this.m_LabelColForeColor.Location = new System.Drawing.Point(135, 21);
			this.m_LabelColForeColor.Name = "m_LabelColForeColor";
			this.m_LabelColForeColor.Size = new System.Drawing.Size(61, 13);
			this.m_LabelColForeColor.TabIndex = 36;
			this.m_LabelColForeColor.Text = "Fore Color :";
			// 
			// m_LabelColBackColor
			// 
			this.m_LabelColBackColor.AutoSize = true;
			this.m_LabelColBackColor.Location = new System.Drawing.Point(10, 21);
			this.m_LabelColBackColor.Name = "m_LabelColBackColor";
			this.m_LabelColBackColor.Size = new System.Drawing.Size(65, 13);
			this.m_LabelColBackColor.TabIndex = 35;
			this.m_LabelColBackColor.Text = "Back Color :";
			// 
			// CFrmVisualSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(274, 453);
			this.Controls.Add(this.m_GrpBoxColumnHeader);
			this.Controls.Add(this.m_GrpBoxLabelSettings);
			this.Controls.Add(this.m_BtnCancel);
			this.Controls.Add(this.m_BtnOK);
			this.Controls.Add(this.m_BtnDefault);
			this.Controls.Add(this.m_ChkBoxSetAsDefault);
			this.Controls.Add(this.m_GroupBoxColors);
			this.Controls.Add(this.m_GroupBoxFont);
			this.Controls.Add(this.m_GroupBoxMisc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmVisualSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VisualSettings";
			this.Load += new System.EventHandler(this.FrmVisualSettings_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmVisualSettings_KeyDown);
			this.m_GroupBoxFont.ResumeLayout(false);
			this.m_GroupBoxFont.PerformLayout();
			this.m_GroupBoxColors.ResumeLayout(false);
			this.m_GroupBoxColors.PerformLayout();
			this.m_GroupBoxMisc.ResumeLayout(false);
			this.m_GroupBoxMisc.PerformLayout();
			this.m_GrpBoxLabelSettings.ResumeLayout(false);
			this.m_GrpBoxLabelSettings.PerformLayout();
			this.m_GrpBoxColumnHeader.ResumeLayout(false);
			this.m_GrpBoxColumnHeader.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
