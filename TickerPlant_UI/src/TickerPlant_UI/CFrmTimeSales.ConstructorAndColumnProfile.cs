/*
 * Sets up the time and sales window, builds its grid from a column profile and applies its colours
 * and fonts. The constructor stores the row key and symbol detail, sets the title and sets up the
 * tick volume controls. Load then fills in the rest in order: the title again, the column profile,
 * the visual settings and the menu ticks, then it sends the key to FormAndProcessRequest and sets
 * the link button. The visual settings and select fields menus each open a modal dialog, and that
 * dialog calls back into this class to apply its result. FillSettingStructure records the old tick
 * colours, and GridColorChange later matches existing cells against them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using TickerPlant_Common;
using TickerPlant_UI.Properties;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmTimeSales : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Fields
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

        #region Delegate Declaration
        // The types of the events below (no piece of the class held them); their shapes follow the
        // handlers 046 attaches (CMDITerminalApp.ReconnectionAndEventTracker.cs, .414.cs, .282.cs) and the raise in ActivateWindow.
        public delegate void m_objProcessMenuItemWindow(bool f_bActive);
        /// <summary>
        /// Raised with the window object itself, as the other window-object events here are.
        /// </summary>
        public delegate void UIPictureChange(Object f_objWindow);
        public delegate void MDIChildrenZOrderChange(Object f_objWindow);
        public delegate void m_objDeleteTimeSellsHashTable(string f_strKey);
        public delegate void m_objTimeSellsRaiseEventForWebService(Object f_objWindow);
        /// <summary>
        /// Carries an array of row keys and a short broadcast control type, so one raise can cover
        /// several keys.
        /// </summary>
        public delegate void BcastDeleteRequest(string[] f_strArrayKeyCollection, short f_nControlBCastType);
        public delegate void m_DelProcessTimeSalesOnDragDrop(Form f_objForm, string f_strKey, Int32 f_nContractType);
        public delegate void m_objGetCSVString(object[] f_objValue, ref string f_strCSVString);
        #endregion

        #region Event Declaration
        /// <summary>
        /// Event raised when Windows menu is opened to populate the current opened window list
        /// </summary>
        /// <paramaters>
        /// string : Window Name
        /// string : Window Text
        /// </paramaters>
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;

        /// <summary>
        /// Event raised when we need to update the count of view of the symbol
        /// </summary>
        /// <paramaters>
        /// string : Window Name
        /// </paramaters>
        public event UIPictureChange OnUIPictureChangeEvent;

        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        #endregion

        #region Event Handler
        /// <summary>
        /// Event handler for showing the windows on the taskbar
        /// 
        /// FennoRel.CFrmTickerPlantMain.ShowOpenedfilter()
        /// </summary>
        public event m_objDeleteTimeSellsHashTable m_eventDeleteTimeSellsHashTable;

        /// <summary>
        /// Event Raised for ShowingWindow
        /// </summary>
        public event m_objTimeSellsRaiseEventForWebService m_eventTimeSellsRaiseEventForWebService;

        /// <summary>
        /// Event raised for sending delete request to all MVT over PGM or C2C
        /// </summary>
        /// <paramaters>
        /// int : Error Code
        /// string : Error Msg
        /// string : Contract Identifier
        /// int : Exchange Segment
        /// </paramaters>
        public event BcastDeleteRequest BcastDeleteRequestevent;

        /// <summary>
        /// Passes the target form, a row key and the contract type to a handler for a
        /// drag-and-drop.
        /// </summary>
        public event m_DelProcessTimeSalesOnDragDrop m_EvntProcessTimeSalesOnDragDrop;

        /// <summary>
        /// Event Raise on Link
        /// </summary>
        public event m_DelLinked m_eventLinked;

        /// <summary>
        /// Event Raise on Unlink
        /// </summary>
        public event m_DelUnlinked m_eventUnlinked;

        /// <summary>
        /// The handler receives the row's values and writes its CSV text back through the ref
        /// string, so the caller reads the result from its own variable.
        /// </summary>
        public event m_objGetCSVString m_objEventGetCSVString;

        #endregion

        #region Declarations
        // Instrument Type
        string l_strInstrumentType = "";

        // Dataset for Time and Sales 
        DataSet m_objDataSet = new DataSet();
        DataSet m_objDataSetTemp = new DataSet();

        // Last Updated Time Stamp
        string m_strLastUpdateTime = "";

        // Always on Top Flag
        bool m_bAlwaysOnTopStatusFlag = true;

        string m_strBaseLineDate = "";

        //Form Name
        public string m_strFormName = "CFrmTimeSales";

        //Screen title
        public string m_strTitle = "Time & Sales ";

        // Maturity Date
        public string m_strMaturityDate = "";

        /// <summary>
        /// Shared by Load for the link/unlink button; its text follows the link state.
        /// </summary>
        ToolTip m_objToolTip = new ToolTip();

        /// <summary>
        /// Gets and Sets the IsLinkTimeSales property
        /// </summary>
        public bool IsLinkTimeSales
        {
            // Load reads this flag to choose the Unlink or Link image and to decide whether to
            // raise m_eventLinked.
            get
            {
                return m_bIsLinkTimeSales;
            }
            set
            {
                m_bIsLinkTimeSales = value;
            }
        }


        /// <summary>
        /// Holds the raw key string given to the constructor; Load passes it unchanged to
        /// FormAndProcessRequest.
        /// </summary>
        public string m_strKeyInfo = "";
        /// <summary>
        /// Kept so that Load can run GetScripDetail again after the form's title visibility is
        /// known.
        /// </summary>
        string m_strKeyDetailInfo = "";

        DateTime m_objReference = new System.DateTime(1980, 1, 1); 

        #endregion

        #region Interface Method Implementation
        /// <summary>
        /// Method to get window name
        /// </summary>
        /// <paramaters>
        [Description("This method will return the window name "),
        Category("CFrmTimeSales")]
        public string GetWindowName()
        {
            // Gives the same literal as m_strFormName's starting value, GetTimeSalesString and
            // GetTimeSalesWindowName.
            return "CFrmTimeSales";
        }

        /// <summary>
        /// Method to get window retangle
        /// </summary>
        /// <paramaters>
        [Description("This method will return the objRectangle "),
        Category("CFrmTimeSales")]
        public Rectangle GetWindowRectangle()
        {
            // Bounds gives position and size together, in the parent's coordinates for an MDI
            // child.
            return this.Bounds;
        }

        /// <summary>
        /// Method to get window state
        /// </summary>
        /// <paramaters>
        [Description("This method will return the enum FormWindowState "),
        Category("CFrmTimeSales")]
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        #endregion        

        /// <summary>
        /// Constructor To accept Multiple Row Keys
        /// </summary>
        /// <param name="f_strKey">Multiple RowKeys seperated by "~"</param>
        /// <param name="f_nContractType">Instrument Type</param>
        /// <param name="f_SymbolDetail">Symbol Attibutes</param>
        /// <param name="f_nCheckTickVolume">Tick Volume Check Value</param>
        /// <param name="f_nTickVolumeValue">Tick Volume Value</param>
        public CFrmTimeSales(string f_strKey, int f_nContractType, string f_SymbolDetail, short f_nCheckTickVolume, int f_nTickVolumeValue)
        {
            // Must come first: every step after it touches designer-created controls such as the
            // grid and the tick volume box.
            this.InitializeComponent();
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            this.AllowDrop = true;

            // Grid setup runs before the grid's Y position is recorded, so the stored value
            // reflects it.
            SetGridProperties(m_dgvGridView, false);

            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

            // A first snapshot of the size; Load takes it again and restores it after its layout
            // steps.
            f_ObjSize = Size;

            m_strKeyInfo = f_strKey;
            m_strKeyDetailInfo = f_SymbolDetail;

            // Sets this.Text and this.Tag from the symbol detail; an input that fails is swallowed
            // there, leaving the designer title.
            GetScripDetail(f_SymbolDetail);
            m_nContractInfo = f_nContractType;

            

            // Only zero means unchecked: any other value, negative ones included, checks the box
            // and enables the value field.
            if (f_nCheckTickVolume == 0)
            {
                m_ChkBoxOnTickVolume.Checked = false;
                m_nTickVolumeChecked = 0;
                m_TxtBoxTickVolumeValue.Enabled = false;
            }
            else
            {
                m_ChkBoxOnTickVolume.Checked = true;
                m_nTickVolumeChecked = 1;
                m_TxtBoxTickVolumeValue.Enabled = true;
            }

            // A value of zero or less blanks the text box and leaves m_nTickVolumeValue as it was.
            if (f_nTickVolumeValue > 0)
            {
                m_nTickVolumeValue = f_nTickVolumeValue;
                m_TxtBoxTickVolumeValue.Text = Convert.ToString(f_nTickVolumeValue);
            }
            else
            {
                m_TxtBoxTickVolumeValue.Text = "";
            }           
        }

        public static string GetTimeSalesString()
        {
            return "CFrmTimeSales";
        }

        /// <summary>
        /// Splits the detail on '|'. With two or more parts and a non-blank first part, the first
        /// part is read as a segment id and turned into its name, and GetTimeSalesSymbolInfo fills
        /// the symbol. With a single part, only the bare title is set. With several parts and a
        /// blank first part, nothing changes. Any exception, such as a non-numeric first part or a
        /// null input, is swallowed.
        /// </summary>
        public void GetScripDetail(string f_SymbolDetail)
        {
            try
            {
                if (f_SymbolDetail.Split('|').Length > 1)
                {
                    if (f_SymbolDetail.Split('|')[0].ToString().Trim().Length > 0)
                    {
                        string strSymbol = "";
                        string strSegment = CCommonFunctions.GetStringForSegment(Convert.ToInt32(f_SymbolDetail.Split('|')[0]));
                        GetTimeSalesSymbolInfo(f_SymbolDetail, ref strSymbol);

                        // The caption changes only when the title is visible, but Tag is always
                        // set, so Tag carries the description even when the caption is hidden.
                        if (IsTitleVisible)
                        {
                            // For segment name S and symbol Y this gives "Time & Sales : S - Y";
                            // m_strTitle already ends in a space.
                            this.Text = m_strTitle + ": " + strSegment + " - " + strSymbol;
                        }
                        // Same parts as the caption, but joined with a single space in place of "
                        // - ".
                        this.Tag = m_strTitle + ": " + strSegment + " " + strSymbol;
                    }
                }
                else
                {
                    if (IsTitleVisible)
                    {
                        this.Text = m_strTitle + " ";
                    }
                    this.Tag = m_strTitle + " ";
                }
            }
            catch (Exception)
            {
            }
        }

        public static String GetTimeSalesWindowName()
        {
            return "CFrmTimeSales";
        }

        /// <summary>
        /// Event hanfler when form is loaded.
        /// </summary>
        private void CFrmTimeSales_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs again here because IsTitleVisible may have changed since the constructor
                // ran.
                GetScripDetail(m_strKeyDetailInfo);

                if (m_eventProcessMenutItemWindow != null)
                {
                    m_eventProcessMenutItemWindow(true);
                }
                f_ObjSize = Size;

                // A profile set before Load, for instance from a workspace, is kept; only a
                // missing one is read from the stored UI settings under the form's Name.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }

                // Columns are rebuilt from the profile before any data request below, so bound
                // columns exist when rows arrive.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                ContextMenuStrip = m_ContextMenuStrip;

                // With workspace visual settings present, the stored workspace structure is
                // applied; otherwise the saved settings are read and also kept as the workspace
                // copy, so later saves and dialogs start from them.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettingWorkspace = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettingWorkspace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // Sets m_bInitializeFlag to true if any selected column is the volume-difference
                // column, and false otherwise. With columns [A, NDIFF, B] the loop sets false at
                // A, then true at NDIFF and stops. With no selected columns the flag keeps its
                // earlier value.
                for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName) == TERMINAL_COLUMN_NDIFF_IN_VOLUME)
                    {
                        m_bInitializeFlag = true;
                        break;
                    }
                    else
                    {
                        m_bInitializeFlag = false;
                    }
                }

                // After a workspace load of a maximized window, the restore size and location fall
                // back to the defaults, because the saved bounds are those of the maximized state.
                if (CheckWorkSpaceLoad && m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }

                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // Cleared once it has been used, so later operations no longer treat the window as
                // loading from a workspace.
                CheckWorkSpaceLoad = false;
                // Receives the key only after the columns and visual settings are in place.
                FormAndProcessRequest(m_strKeyInfo);
                
                if (IsLinkTimeSales)
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Unlink;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");

                    // Linked subscribers learn of the link only when the window opens already
                    // linked; an unlinked window raises nothing here.
                    if (m_eventLinked != null)
                        m_eventLinked(this);
                }
                else
                {
                    m_ButtonLinkUnlink.BackgroundImage = Resources.Link;
                    m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                // Puts back the size captured at the start of Load, undoing any resizing done by
                // the layout steps between.
                Size = f_ObjSize;
                // To-date is the current moment and from-date is midnight today; both are
                // disabled, so the range stays fixed to today until something enables them.
                m_TPDateTimePickerToDate.Value = System.DateTime.Now; 
                m_TPDateTimePickerFromDate.Value = DateTime.Now.Date;
                m_TPDateTimePickerToDate.Enabled = false;
                m_TPDateTimePickerFromDate.Enabled = false;
                // The net effect is the collapsed state: the expand image, a 70-pixel header panel
                // and a flag of true.
                m_bIsFilterCollapsed = false;
                m_BtnMultipleSource.BackgroundImage = Resources.toggle_expand;
                m_panelForHeader.Height = 70;
                m_bIsFilterCollapsed = true;
            }
            catch(Exception Ex)
            {
                // Any failure stops the rest of Load and is logged at level 3, the value named
                // SeverityException among the codes.
                CErrorLog.WriteLog(m_strFormName, "CFrmTimeSales_Load()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Event handler for Visual Settings menu item
        /// </summary>
        /// <paramaters>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                // FillSettingStructure must run before the dialog opens: besides filling the
                // dialog, it records the current tick colours that GridColorChange compares
                // against after Apply.
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                // The dialog calls this handler on Apply; the handler also closes the dialog, and
                // ShowDialog then returns.
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);

                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                // Disposed once ShowDialog returns; the dialog is created anew on every click.
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies a settings structure during Load. Empty label colours fall back to the
        /// market-watch defaults. A missing label font name or a zero size falls back to Tahoma 12
        /// Bold, since FontStyle 1 is Bold. Header colours change only when set. It does not
        /// recolour existing rows or set DefaultCellStyle.Font as the Apply handler does.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            //Setting Grid Row Color
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            //Setting Grid Cell text Color
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            //Setiing Grid Font
            Font l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objGridFont;            

            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            else
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;

            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            else
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;

            // A null font name would make the Font constructor fail, and a zero size is out of its
            // range, so either case takes the fixed default.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font labelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = labelFont;
            }
            else
            {
                Font labelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = labelFont;
            }

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // Set after the label font so the panel follows the label's new height.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Takes a snapshot of the current grid and label appearance for the dialog. The font size
        /// comes from DefaultCellStyle.Font, while the name and style come from the grid's Font.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettingStructure = new CVisualSettingStructure();
            //Setting Grid Row Color
            l_objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            //Setting Grid Cell Color
            l_objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            //Setiing Grid Font
            l_objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
            l_objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
            l_objVisualSettingStructure.m_stColorDownTick = m_DownTickColor;
            l_objVisualSettingStructure.m_stColorUpTick = m_UpTickColor;

            // A side effect: records the current tick colours as the old ones, so GridColorChange
            // can find cells painted with them.
            m_UpTickOldColor = m_UpTickColor;
            m_DownTickOldColor = m_DownTickColor;

            l_objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            l_objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return l_objVisualSettingStructure;
        }

        /// <summary>
        /// Event handler for Apply new Visual Settings 
        /// </summary>
        /// <paramaters>
        /// CVisualSettingStructure : Visual Setting Structure
        /// bool : Flag indicates whether the new visual settings to be updated in the config file
        /// </paramaters>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            //Setting Grid Row Color
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            //Setting Grid Cell Color
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
            m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
            m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
            m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
            m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            //Setiing Grid Font
            Font l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objGridFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

            m_PanelLabel.Height = m_TxtBoxLabel.Height;
            // Becomes the workspace copy, so a later Load or save uses the applied settings.
            m_objVisualSettingWorkSpace = f_objVisualSettings;

            // Must follow the new tick colours being set, since it repaints cells that still carry
            // the old ones.
            GridColorChange();

            m_objVisualSettings.Close();

            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }

        }

        /// <summary>
        /// Function to update the ticker when updates comes
        /// </summary>
        private void GridColorChange()
        {
            // For each row, recolours the buy/sell indicator cell and the last traded price cell,
            // where those columns exist. A cell in the old up colour takes the new up colour, a
            // cell in the old down colour takes the new down colour, and any other cell takes the
            // row fore colour. If the old up is green and the new up is blue, green cells turn
            // blue, while a cell with no colour of its own takes m_RowForeColor.
            try
            {
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_BUY_SELL_INDICATOR].Style.ForeColor = m_RowForeColor;

                        }
                    }

                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;

                        }

                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the profile, in profile order. Each name and display name
        /// is decoded from ASCII bytes, and DataPropertyName is set to the name, so a bound table
        /// fills a column only when its own column has the same name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Auto-generation is turned off after clearing, so binding a table does not add
            // columns beyond the profile.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                // Indexing by i matches the column just added, because the collection was cleared
                // first.
                if (!m_bIsSortingAllowed)
                    m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Event handler for Field (Column) Selection menu
        /// Invokes the CFrmUISelectFields Form
        /// </summary>
        /// <paramaters>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            //Fetch the CUIColumnInfo Structure containing Column Information
            // and pass to the CFrmUISelectFields Form
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            // The current grid, with any widths or order the user changed, becomes the profile the
            // dialog edits. The default profile for this Name is loaded next as the dialog's full
            // column list.
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;

            CUIColumnInfo l_objDefaultColumn = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objDefaultColumn,Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumn, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
           
            m_objFrmUISelectFields.TopMost = true;
            // Modal: changes reach the grid only through the apply callback raised while the
            // dialog is open.
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Event handler for Saving the Column Profile
        /// Calls the function WriteXmlUISettings
        /// </summary>
        /// <paramaters>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            // Saves what the grid shows now, not the profile last loaded, and writes it under the
            // form's Name.
            FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            WriteXmlUISettings(Name, m_objColumnInfo);


            CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Re-checks the volume-difference column against the saved layout.
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NDIFF_IN_VOLUME))
            {
                m_bInitializeFlag = true;
            }
            else
            {
                m_bInitializeFlag = false;
            }
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The binding is dropped before the columns are rebuilt, and the first table is bound
            // again afterwards only if one exists. SetZeroToBlank runs after binding, because it
            // works on the bound cells.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                SetZeroToBlank();
            }
            // Here the flag follows whether the buy/sell indicator column is present in the new
            // layout.
            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_BUY_SELL_INDICATOR))
            {
                m_bInitializeFlag = true;
            }
            else
            {
                m_bInitializeFlag = false;
            }
        }


    }
}
